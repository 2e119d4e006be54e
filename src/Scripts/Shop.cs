/*
 * Runs an in-game shop: four upgrade tracks with levels 1 to 5, and nine buyable player icons plus
 * an original player. Start reads saved state from PlayerPrefs, finds the GameManager and
 * PlayerController it works with, and draws the menu. Update then calls WhatsAvailabletobuy every
 * frame to reload the icon flags from PlayerPrefs and restyle the icons. The public Upgrade and
 * BuyIcon methods compare the GameManager's Lockets with a price, call ShowIAP when it falls
 * short, and otherwise pass the price to Addlockets, notify the PlayerController and write the new
 * state to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps all shop state in public fields, so prices and UI references come from the Inspector. For
/// every per-icon array, index N-1 belongs to icon N, so those arrays need at least nine entries.
/// Reading an index past the end throws IndexOutOfRangeException partway through a method, after
/// some PlayerPrefs writes have already happened.
/// </summary>
public class Shop : MonoBehaviour {
    /// <summary>
    /// Reassigned in Start from the scene object named Player. It receives each track's upgrade
    /// call, ChangeIcon when an icon is chosen and MainPlayerActivate for the original player.
    /// </summary>
    public PlayerController _playerController;
    /// <summary>
    /// Reassigned in Start from the scene object named GameController. Every purchase path reads
    /// Lockets from it and calls ShowIAP or Addlockets on it, and the upgrade paths also call its
    /// per-track save methods.
    /// </summary>
    public GameManager _gamemanager;
    public GameObject[] PowerUps;

    private float lockets;

    /// <summary>
    /// Label for the mini track, set to the next tier's price or to MAX by UpdateShopMEnu and
    /// UpgradeMinime.
    /// </summary>
    [Space(10)]//minime upgrade text
    public Text Minimeprice;
    /// <summary>
    /// Tier prices by level: leaving level L costs MiniUpPrice[L-1], so four entries cover levels 1
    /// to 4. Level 5 is the cap and reads no price.
    /// </summary>
    public int[] MiniUpPrice;
    /// <summary>
    /// Level from 1 to 5, kept as a float, saved under MiniMeUpgradesSave and compared only with
    /// whole numbers. The initializer of 1 is the fallback Start uses when no saved value exists.
    /// </summary>
    public float MiniMeupgrades = 1;

    /// <summary>
    /// Label for the big track, updated the same way as the mini label.
    /// </summary>
    [Space(10)]//bigme upgrade text
    public Text Bigmeprice;
    /// <summary>
    /// Same layout as MiniUpPrice: index L-1 holds the cost of leaving level L, so at least four
    /// entries are needed.
    /// </summary>
    public int[] BigUpPrice;
    /// <summary>
    /// Big track level, 1 to 5, saved under BigmeUpgradesSave.
    /// </summary>
    public float BigMeupgrades = 1;

    /// <summary>
    /// Label for the gun track, showing the next price or MAX.
    /// </summary>
    [Space(10)]//gunme upgrade text
    public Text Gunmeprice;
    /// <summary>
    /// Gun track tier prices, indexed by level minus one, at least four entries.
    /// </summary>
    public int[] GunUpPrice;
    /// <summary>
    /// Gun track level, 1 to 5, saved under GunmeUpgradesSave.
    /// </summary>
    public float GunMeupgrades=1;

    /// <summary>
    /// Label for the block break track, showing the next price or MAX.
    /// </summary>
    [Space(10)]//blockbreak upgrade text
    public Text Blockbreakprice;
    /// <summary>
    /// Block break tier prices, indexed by level minus one, at least four entries.
    /// </summary>
    public int[] BlockbreakUpPrice;
    /// <summary>
    /// Block break level, 1 to 5, saved under BlockbreakUpgradesSave.
    /// </summary>
    public float BlockBreakupgrades=1;

    /// <summary>
    /// Four star objects per track. Star index k is switched on once the level reaches k + 2, so
    /// level 2 shows one star and level 5 shows all four. No code here switches a star off.
    /// </summary>
    [Space(10)]//shop menu stars
    public GameObject[] MinimeStars;
    public GameObject[] BigmeStars;
    public GameObject[] GunmeStars;
    public GameObject[] BlockbreakStars;

    [Space(10)]//player icons
    public GameObject[] PlayerIcons;
    /// <summary>
    /// Number of the chosen look: 1 to 9 for the icons and 10 for the original player. Every change
    /// is mirrored to the ActivePlayer key.
    /// </summary>
    public float PlayerIconAmount;
    /// <summary>
    /// Price of icon N at index N-1. It is charged only while the lowercase ownership flag for that
    /// icon is false.
    /// </summary>
    public int[] PLayerIconPrice;
    /// <summary>
    /// Only indices 0 and 9 are written here, so at least ten entries are needed. Index 9 shows USE
    /// or ACTIVE for the original player.
    /// </summary>
    public Text[] PLayerIconText;

    /// <summary>
    /// Nine price labels, filled once from PLayerIconPrice by IConPrices during Start.
    /// </summary>
    public Text[] IconPricestext;
    /// <summary>
    /// Price badge of each icon, hidden once that icon is owned or chosen. No code here shows a
    /// badge again.
    /// </summary>
    public GameObject[] IconMoney;
    //icon purchased or not
    public float Icon1, Icon2, Icon3, Icon4, Icon5, Icon6, Icon7, Icon8, Icon9;
    /// <summary>
    /// Selection flags, persisted under the keys Icon1 to Icon9. Every BuyIconN leaves exactly one
    /// of them true and OriginalPlayer leaves none true. The float fields above are set to 1 for
    /// each icon handled and stored under IconNPurchase.
    /// </summary>
    public bool _Icon1, _Icon2, _Icon3, _Icon4, _Icon5, _Icon6, _Icon7, _Icon8, _Icon9;

    /// <summary>
    /// The lowercase flags below record ownership. BuyIconN sets _iconN true when it charges for
    /// icon N and stores it under the key iconN. After that, BuyIconN selects the icon without
    /// charging again.
    /// </summary>
    [Space(10)]
    //icon can be purchased now
    public bool _icon1, _icon2, _icon3, _icon4, _icon5, _icon6, _icon7, _icon8, _icon9;
    /// <summary>
    /// True after OriginalPlayer and false after any BuyIconN. No PlayerPrefs key holds it in this
    /// class, so at scene start it has its Inspector value.
    /// </summary>
    public bool mainplayerisactive;
    /// <summary>
    /// Outline and shadow of each icon slot, indexed N-1. They are disabled for owned icons and
    /// nothing here enables them again.
    /// </summary>
    public Outline[] outlines;
    public Shadow[] shadows;
    /// <summary>
    /// Per-slot backgrounds, indexed N-1. WhatsAvailabletobuy turns the black one on for owned
    /// icons and off for the selected owned icon.
    /// </summary>
    public GameObject[] IconBlackBG, IconColourBG;

    private void Awake()
    {
    }
    void Start () {
        // Each IconN key is read only when present, so on a fresh install _IconN keeps its
        // Inspector value. Any stored number other than 1 reads as false.
        if (PlayerPrefs.HasKey("Icon1"))
        {
            if (PlayerPrefs.GetInt("Icon1") == 1)
                _Icon1 = true;
            else
                _Icon1 = false;
        }

        if (PlayerPrefs.HasKey("Icon2"))
        {
            if (PlayerPrefs.GetInt("Icon2") == 1)
                _Icon2 = true;
            else
                _Icon2 = false;
        }

        if (PlayerPrefs.HasKey("Icon3"))
        {
            if (PlayerPrefs.GetInt("Icon3") == 1)
                _Icon3 = true;
            else
                _Icon3 = false;
        }

        if (PlayerPrefs.HasKey("Icon4"))
        {
            if (PlayerPrefs.GetInt("Icon4") == 1)
                _Icon4 = true;
            else
                _Icon4 = false;
        }

        if (PlayerPrefs.HasKey("Icon5"))
        {
            if (PlayerPrefs.GetInt("Icon5") == 1)
                _Icon5 = true;
            else
                _Icon5 = false;
        }

        if (PlayerPrefs.HasKey("Icon6"))
        {
            if (PlayerPrefs.GetInt("Icon6") == 1)
                _Icon6 = true;
            else
                _Icon6 = false;
        }

        if (PlayerPrefs.HasKey("Icon7"))
        {
            if (PlayerPrefs.GetInt("Icon7") == 1)
                _Icon7 = true;
            else
                _Icon7 = false;
        }

        if (PlayerPrefs.HasKey("Icon8"))
        {
            if (PlayerPrefs.GetInt("Icon8") == 1)
                _Icon8 = true;
            else
                _Icon8 = false;
        }

        if (PlayerPrefs.HasKey("Icon9"))
        {
            if (PlayerPrefs.GetInt("Icon9") == 1)
                _Icon9 = true;
            else
                _Icon9 = false;
        }
        // Same load for the lowercase iconN keys, which hold whether icon N has been paid for.
        if (PlayerPrefs.HasKey("icon1"))
        {
            if (PlayerPrefs.GetInt("icon1") == 1)
                _icon1 = true;
            else
                _icon1 = false;
        }

        if (PlayerPrefs.HasKey("icon2"))
        {
            if (PlayerPrefs.GetInt("icon2") == 1)
                _icon2 = true;
            else
                _icon2 = false;
        }

        if (PlayerPrefs.HasKey("icon3"))
        {
            if (PlayerPrefs.GetInt("icon3") == 1)
                _icon3 = true;
            else
                _icon3 = false;
        }

        if (PlayerPrefs.HasKey("icon4"))
        {
            if (PlayerPrefs.GetInt("icon4") == 1)
                _icon4 = true;
            else
                _icon4 = false;
        }

        if (PlayerPrefs.HasKey("icon5"))
        {
            if (PlayerPrefs.GetInt("icon5") == 1)
                _icon5 = true;
            else
                _icon5 = false;
        }

        if (PlayerPrefs.HasKey("icon6"))
        {
            if (PlayerPrefs.GetInt("icon6") == 1)
                _icon6 = true;
            else
                _icon6 = false;
        }

        if (PlayerPrefs.HasKey("icon7"))
        {
            if (PlayerPrefs.GetInt("icon7") == 1)
                _icon7 = true;
            else
                _icon7 = false;
        }

        if (PlayerPrefs.HasKey("icon8"))
        {
            if (PlayerPrefs.GetInt("icon8") == 1)
                _icon8 = true;
            else
                _icon8 = false;
        }

        if (PlayerPrefs.HasKey("icon9"))
        {
            if (PlayerPrefs.GetInt("icon9") == 1)
                _icon9 = true;
            else
                _icon9 = false;
        }

        // GameObject.Find returns null when no active object has that name, and calling
        // GetComponent on null throws. The scene therefore needs active objects named
        // GameController and Player that carry these components. Both references are replaced here
        // whatever the Inspector held.
        _gamemanager = GameObject.Find("GameController").GetComponent<GameManager>();
        _playerController = GameObject.Find("Player").GetComponent<PlayerController>();
        
        // The current field value is the fallback, so with no saved key each level stays at 1.
        // Example: a saved 3 for the mini track sets MiniMeupgrades to 3, and UpdateShopMEnu then
        // shows MiniUpPrice[2] and two stars.
        MiniMeupgrades = PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        BigMeupgrades = PlayerPrefs.GetFloat("BigmeUpgradesSave", BigMeupgrades);
        GunMeupgrades = PlayerPrefs.GetFloat("GunmeUpgradesSave", GunMeupgrades);
        BlockBreakupgrades = PlayerPrefs.GetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
        PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
        PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
        PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
        PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
        PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
        PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
        PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
        PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
        PlayerPrefs.GetFloat("Icon9Purchase", Icon9);
        // Writing the selection flags straight back normalises them and creates any missing key. A
        // stored 2 was read as false and is now stored as 0. After this block all nine keys exist,
        // so the HasKey checks in WhatsAvailabletobuy find a value.
        if (_Icon1 == true)
            PlayerPrefs.SetInt("Icon1", 1);
        else
            PlayerPrefs.SetInt("Icon1", 0);

        if (_Icon2 == true)
            PlayerPrefs.SetInt("Icon2", 1);
        else
            PlayerPrefs.SetInt("Icon2", 0);

        if (_Icon3 == true)
            PlayerPrefs.SetInt("Icon3", 1);
        else
            PlayerPrefs.SetInt("Icon3", 0);

        if (_Icon4 == true)
            PlayerPrefs.SetInt("Icon4", 1);
        else
            PlayerPrefs.SetInt("Icon4", 0);

        if (_Icon5 == true)
            PlayerPrefs.SetInt("Icon5", 1);
        else
            PlayerPrefs.SetInt("Icon5", 0);

        if (_Icon6 == true)
            PlayerPrefs.SetInt("Icon6", 1);
        else
            PlayerPrefs.SetInt("Icon6", 0);

        if (_Icon7 == true)
            PlayerPrefs.SetInt("Icon7", 1);
        else
            PlayerPrefs.SetInt("Icon7", 0);

        if (_Icon8 == true)
            PlayerPrefs.SetInt("Icon8", 1);
        else
            PlayerPrefs.SetInt("Icon8", 0);

        if (_Icon9 == true)
            PlayerPrefs.SetInt("Icon9", 1);
        else
            PlayerPrefs.SetInt("Icon9", 0);

        // Save writes the pending PlayerPrefs to storage now, instead of leaving them for Unity to
        // write on application quit.
        PlayerPrefs.Save();

        // Same write-back for the ownership flags, so their nine keys also exist after Start. It
        // is followed by its own Save.
        if (_icon1 == true)
            PlayerPrefs.SetInt("icon1", 1);
        else
            PlayerPrefs.SetInt("icon1", 0);

        if (_icon2 == true)
            PlayerPrefs.SetInt("icon2", 1);
        else
            PlayerPrefs.SetInt("icon2", 0);

        if (_icon3 == true)
            PlayerPrefs.SetInt("icon3", 1);
        else
            PlayerPrefs.SetInt("icon3", 0);

        if (_icon4 == true)
            PlayerPrefs.SetInt("icon4", 1);
        else
            PlayerPrefs.SetInt("icon4", 0);

        if (_icon5 == true)
            PlayerPrefs.SetInt("icon5", 1);
        else
            PlayerPrefs.SetInt("icon5", 0);

        if (_icon6 == true)
            PlayerPrefs.SetInt("icon6", 1);
        else
            PlayerPrefs.SetInt("icon6", 0);

        if (_icon7 == true)
            PlayerPrefs.SetInt("icon7", 1);
        else
            PlayerPrefs.SetInt("icon7", 0);

        if (_icon8 == true)
            PlayerPrefs.SetInt("icon8", 1);
        else
            PlayerPrefs.SetInt("icon8", 0);

        if (_icon9 == true)
            PlayerPrefs.SetInt("icon9", 1);
        else
            PlayerPrefs.SetInt("icon9", 0);

        PlayerPrefs.Save();
        // Drawing comes after loading because it depends on it. UpdateShopMEnu needs the four
        // levels, and UpdateIcons needs the ownership flags and the _playerController found above.
        UpdateShopMEnu();
        Debug.Log("upgrade floats gotten");
        Debug.Log("getting player floats");
        // The price labels are filled here once. Nothing else in this class refreshes them, so
        // price edits made while the game runs do not show.
        IConPrices();
        Debug.Log("icon prices");
       
        UpdateIcons();
        Debug.Log("updating icons");
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Runs every frame, so the icon flags are reread from PlayerPrefs and owned icons are
        // restyled each frame. A BuyIcon method must therefore write its flags to PlayerPrefs, or
        // the next frame overwrites them with the stored values.
        WhatsAvailabletobuy();
        Debug.Log("updating icons and menu");


    }

    /// <summary>
    /// Stores the four levels under the keys Start reads from. It only sets the values and does not
    /// call PlayerPrefs.Save, so they reach storage on the next Save elsewhere or on quit.
    /// </summary>
    public void SaveshopPrefs()
    {
        PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
        PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
        PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);

    }

    /// <summary>
    /// Draws each track's price label and stars from its level. For level L from 1 to 4 the label
    /// shows price index L-1 and stars 0 to L-2 are switched on; level 5 shows MAX with all four
    /// stars. Example: BigMeupgrades = 4 shows BigUpPrice[3] and turns on BigmeStars 0, 1 and 2. A
    /// level outside 1 to 5, or with a fraction, matches no branch and leaves that track's label
    /// and stars unchanged.
    /// </summary>
    public void UpdateShopMEnu()
    {
        PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        // The mini track also writes its level inside each branch. The other three tracks are
        // written only by the SaveshopPrefs call at the end.
        if (MiniMeupgrades == 1)
        {
            Minimeprice.text = "" + MiniUpPrice[0];
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            Debug.Log("minimeupgrade text v1");
        }
        else if (MiniMeupgrades == 2)
        {
            Minimeprice.text = "" + MiniUpPrice[1];
            MinimeStars[0].SetActive(true);
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            Debug.Log("minimeupgrade v2");
        }
        else if (MiniMeupgrades == 3)
        {
            Minimeprice.text = "" + MiniUpPrice[2];
            MinimeStars[0].SetActive(true);
            MinimeStars[1].SetActive(true);
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        }
        else if (MiniMeupgrades == 4)
        {
            Minimeprice.text = "" + MiniUpPrice[3];
            MinimeStars[0].SetActive(true);
            MinimeStars[1].SetActive(true);
            MinimeStars[2].SetActive(true);
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        }
        else if (MiniMeupgrades == 5)
        {
            Minimeprice.text = "MAX";
            MinimeStars[0].SetActive(true);
            MinimeStars[1].SetActive(true);
            MinimeStars[2].SetActive(true);
            MinimeStars[3].SetActive(true);
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        }
        // Same level-to-label mapping for the big track, using BigUpPrice and BigmeStars.
        if (BigMeupgrades == 1)
        {
            Bigmeprice.text = "" + BigUpPrice[0];
            Debug.Log("bigmeupgrade text v1");
        }
        else if (BigMeupgrades == 2)
        {
            Bigmeprice.text = "" + BigUpPrice[1];
            BigmeStars[0].SetActive(true);
            Debug.Log("bigimeupgrade v2");
        }
        else if (BigMeupgrades == 3)
        {
            Bigmeprice.text = "" + BigUpPrice[2];
            BigmeStars[0].SetActive(true);
            BigmeStars[1].SetActive(true);
        }
        else if (BigMeupgrades == 4)
        {
            Bigmeprice.text = "" + BigUpPrice[3];
            BigmeStars[0].SetActive(true);
            BigmeStars[1].SetActive(true);
            BigmeStars[2].SetActive(true);
        }
        else if (BigMeupgrades == 5)
        {
            Bigmeprice.text = "MAX";
            BigmeStars[0].SetActive(true);
            BigmeStars[1].SetActive(true);
            BigmeStars[2].SetActive(true);
            BigmeStars[3].SetActive(true);
        }


        // Same mapping for the gun track, using GunUpPrice and GunmeStars.
        if (GunMeupgrades == 1)
        {
            Gunmeprice.text = "" + GunUpPrice[0];
            Debug.Log("gunmeupgrade text v1");
        }
        else if (GunMeupgrades == 2)
        {
            Gunmeprice.text = "" + GunUpPrice[1];
            GunmeStars[0].SetActive(true);
            Debug.Log("gunmeupgrade v2");

        }
        else if (GunMeupgrades == 3)
        {
            Gunmeprice.text = "" + GunUpPrice[2];
            GunmeStars[0].SetActive(true);
            GunmeStars[1].SetActive(true);
        }
        else if (GunMeupgrades == 4)
        {
            Gunmeprice.text = "" + GunUpPrice[3];
            GunmeStars[0].SetActive(true);
            GunmeStars[1].SetActive(true);
            GunmeStars[2].SetActive(true);
        }
        else if (GunMeupgrades == 5)
        {
            Gunmeprice.text = "MAX";
            GunmeStars[0].SetActive(true);
            GunmeStars[1].SetActive(true);
            GunmeStars[2].SetActive(true);
            GunmeStars[3].SetActive(true);
        }


        // Same mapping for the block break track, using BlockbreakUpPrice and BlockbreakStars.
        if (BlockBreakupgrades == 1)
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[0];
            Debug.Log("blockbreak text v1");
        }
        else if (BlockBreakupgrades == 2)
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[1];
            BlockbreakStars[0].SetActive(true);
            Debug.Log("blockbreakupgrade v2");
        }
        else if (BlockBreakupgrades == 3)
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[2];
            BlockbreakStars[0].SetActive(true);
            BlockbreakStars[1].SetActive(true);
        }
        else if (BlockBreakupgrades == 4)
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[3];
            BlockbreakStars[0].SetActive(true);
            BlockbreakStars[1].SetActive(true);
            BlockbreakStars[2].SetActive(true);
        }
        else if (BlockBreakupgrades == 5)
        {
            Blockbreakprice.text = "MAX";
            BlockbreakStars[0].SetActive(true);
            BlockbreakStars[1].SetActive(true);
            BlockbreakStars[2].SetActive(true);
            BlockbreakStars[3].SetActive(true);
        }
        // Writes all four levels. On the first run this creates their keys even when nothing was
        // bought.
        SaveshopPrefs();
    }

    //button functionality
    public void UpgradeMinime()
    {
        // Level 5 is the cap, so a press at max level does nothing. Below the cap, the cost of the
        // next level is MiniUpPrice[level - 1], so at level 3 the check uses MiniUpPrice[2]. On a
        // shortfall ShowIAP is called and the method returns before any state changes.
        if (MiniMeupgrades >= 5)
            return;
        else if (_gamemanager.Lockets < MiniUpPrice[(int)MiniMeupgrades - 1])
        {
            _gamemanager.ShowIAP();
            Debug.Log("not enough to upgrade");
            return;
        }

        else
        {
            // After the check above, the branch taken is the one matching the current level.
            // Branch k needs level <= k, which the earlier branches already failed, and its money
            // test repeats the one just passed. Example: at level 2 with enough Lockets, the first
            // branch fails on 2 <= 1 and the second is taken.
            if (MiniMeupgrades <= 1 && _gamemanager.Lockets >= MiniUpPrice[0])
            {
                // Each branch sets the next level and saves it, notifies the PlayerController,
                // lights the star for the tier just bought, passes that tier's price to
                // Addlockets, shows the next price and returns.
                MiniMeupgrades = 2;

                PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);

                Debug.Log("upgrade = 2 an saved");

                // This is true right after the assignment above, so the block always runs within
                // its branch.
                if (MiniMeupgrades == 2)
                {
                    _playerController.Minimeupgrades();
                    MinimeStars[0].SetActive(true);
                   
                    // How Lockets changes is decided inside GameManager.Addlockets, which gets the
                    // price of the tier just bought.
                    _gamemanager.Addlockets(MiniUpPrice[0]);
                    Minimeprice.text = "" + MiniUpPrice[1];
                    PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
                    Debug.Log("upgrade1");
                    return;
                }
            }
            else if (MiniMeupgrades <= 2 && _gamemanager.Lockets >= MiniUpPrice[1])
            {
                MiniMeupgrades = 3;
                // From the second tier on, MinimeUPgradessave on the GameManager is called after
                // the level is raised. The first tier does not call it.
                _gamemanager.MinimeUPgradessave();
                PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);

                if (MiniMeupgrades == 3)
                {
                    _playerController.Minimeupgrades();
                    MinimeStars[1].SetActive(true);
                    
                    _gamemanager.Addlockets(MiniUpPrice[1]);
                    Minimeprice.text = "" + MiniUpPrice[2];
                    PlayerPrefs.SetFloat("MiniMeshopUpgrades", MiniMeupgrades);
                    Debug.Log("upgrade2");
                    return;
                }
            }
            else if (MiniMeupgrades <= 3 && _gamemanager.Lockets >= MiniUpPrice[2])
            {
                // Third tier: the step from level 3 to 4 lights MinimeStars[2] and shows the last
                // price, MiniUpPrice[3].
                MiniMeupgrades = 4;
                _gamemanager.MinimeUPgradessave();
                PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);

                if (MiniMeupgrades == 4)
                {
                    _playerController.Minimeupgrades();
                    MinimeStars[2].SetActive(true);
                    
                    _gamemanager.Addlockets(MiniUpPrice[2]);
                    Minimeprice.text = "" + MiniUpPrice[3];

                    Debug.Log("upgrade3");
                    return;
                }
            }
            else if (MiniMeupgrades <= 4 && _gamemanager.Lockets >= MiniUpPrice[3])
            {
                // Reaching level 5 shows MAX. The early return at the top then blocks any further
                // presses.
                MiniMeupgrades = 5;
                _gamemanager.MinimeUPgradessave();
                PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
                if (MiniMeupgrades == 5)
                {
                    _playerController.Minimeupgrades();
                    MinimeStars[3].SetActive(true);
                   
                    _gamemanager.Addlockets(MiniUpPrice[3]);
                    Minimeprice.text = "MAX";
                    Debug.Log("upgrade3");
                    return;
                }
            }
        }
        // Every branch returns, so this runs only when none matched.
        SaveshopPrefs();
    }

    /// <summary>
    /// Uses the same tiers as UpgradeMinime but raises the level before choosing a branch. After
    /// the check against BigUpPrice[level - 1], the level is incremented and the branch for the new
    /// value runs. Example: at level 2 with Lockets 300 and BigUpPrice[1] = 200, the check passes
    /// and the level becomes 3. The == 3 branch then lights BigmeStars[1], passes 200 to Addlockets
    /// and shows BigUpPrice[2].
    /// </summary>
    public void UpgradeBigme()
    {
        if (BigMeupgrades >= 5)
            return;
        else
        {
            // There is no return here. The else alone keeps the purchase path from running after
            // ShowIAP.
            if (_gamemanager.Lockets < BigUpPrice[(int)BigMeupgrades - 1])
            {
                _gamemanager.ShowIAP();
                Debug.Log("not enough to upgrade bigme");
            }
            else
            {
                // Called while BigMeupgrades still holds the level from before the purchase. The
                // chosen branch calls it again after reassigning the level.
                _gamemanager.BigmeUPgradessave();

                // The increment and the store happen before any branch condition is tested. The
                // saved level has already moved when a branch runs.
                BigMeupgrades++;

                PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);

                // The money test repeats the earlier check with the same index, because the new
                // level minus 2 equals the old level minus 1. So the branch for the new level is
                // the one taken.
                if (BigMeupgrades == 2 && _gamemanager.Lockets >= BigUpPrice[0])
                {
                    // Reassigns the value the increment already produced, then saves it again.
                    BigMeupgrades = 2;
                    _gamemanager.BigmeUPgradessave();
                    PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                    if (BigMeupgrades == 2)
                    {
                        _playerController.Bigmeupgrades();
                        BigmeStars[0].SetActive(true);

                        _gamemanager.Addlockets(BigUpPrice[0]);
                        Bigmeprice.text = "" + BigUpPrice[1];
                        PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                        Debug.Log("upgrade1");
                        return;
                    }
                }

                else if (BigMeupgrades == 3 && _gamemanager.Lockets >= BigUpPrice[1])
                {
                    BigMeupgrades = 3;
                    _gamemanager.BigmeUPgradessave();
                    PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                    if (BigMeupgrades == 3)
                    {
                        _playerController.Bigmeupgrades();
                        BigmeStars[1].SetActive(true);
                        
                        _gamemanager.Addlockets(BigUpPrice[1]);
                        Bigmeprice.text = "" + BigUpPrice[2];
                        PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                        Debug.Log("upgrade2");
                        return;
                    }
                }

                else if (BigMeupgrades == 4 && _gamemanager.Lockets >= BigUpPrice[2])
                {
                    BigMeupgrades = 4;
                    _gamemanager.BigmeUPgradessave();
                    PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);

                    if (BigMeupgrades == 4)
                    {
                        _playerController.Bigmeupgrades();
                        BigmeStars[2].SetActive(true);

                        _gamemanager.Addlockets(BigUpPrice[2]);
                        Bigmeprice.text = "" + BigUpPrice[3];
                        PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                        Debug.Log("upgrade3");
                        return;
                    }
                }

             else if (BigMeupgrades == 5 && _gamemanager.Lockets >= BigUpPrice[3])
                {
                    BigMeupgrades = 5;
                    _gamemanager.BigmeUPgradessave();
                    PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);

                    if (BigMeupgrades == 5)
                    {
                        _playerController.Bigmeupgrades();
                        BigmeStars[3].SetActive(true);

                        _gamemanager.Addlockets(BigUpPrice[3]);
                        Bigmeprice.text = "MAX";
                        PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                        Debug.Log("upgrade4");
                        return;
                    }
                }
                // Every branch returns, so this runs only when none matched.
                SaveshopPrefs();
            }
        }

       
    }

    /// <summary>
    /// Follows the order of UpgradeBigme: the GameManager save call, the increment and store, then
    /// a branch picked by the new level. Each branch goes straight to the PlayerController call,
    /// the star, Addlockets and the label, with no second GameManager call.
    /// </summary>
    public void UpgradeGunme()
    {
        if (GunMeupgrades >= 5)
            return;
        else
        {
            // The cost of leaving the current level is GunUpPrice[level - 1]; at level 1 that is
            // GunUpPrice[0].
            if (_gamemanager.Lockets < GunUpPrice[(int)GunMeupgrades - 1])
            {
                _gamemanager.ShowIAP();
                Debug.Log("not enough to upgrade Gunme");
            }

            else
            {
                // Runs while GunMeupgrades still holds the level from before the purchase.
                _gamemanager.GunmeUPgradessave();

                GunMeupgrades++;

                PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);

                // The money test is written first here. With the new level 2 it uses
                // GunUpPrice[0], the same price checked above for level 1.
                if (_gamemanager.Lockets >= GunUpPrice[0] && GunMeupgrades == 2)
                {
                    _playerController.Gunmeupgrades();
                    GunmeStars[0].SetActive(true);
                     _gamemanager.Addlockets(GunUpPrice[0]);
                    Gunmeprice.text = "" + GunUpPrice[1];
                    Debug.Log("upgrade1");
                    PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades); 
                    return;
                }

                else if (_gamemanager.Lockets >= GunUpPrice[1] && GunMeupgrades == 3)
                {
                    _playerController.Gunmeupgrades();
                    GunmeStars[1].SetActive(true);
                     _gamemanager.Addlockets(GunUpPrice[1]);
                    Gunmeprice.text = "" + GunUpPrice[2];
                    PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
                    Debug.Log("upgrade2");
                    return;
                }

                else if (_gamemanager.Lockets >= GunUpPrice[2] && GunMeupgrades == 4)
                {
                    _playerController.Gunmeupgrades();
                    GunmeStars[2].SetActive(true);
                     _gamemanager.Addlockets(GunUpPrice[2]);
                    Gunmeprice.text = "" + GunUpPrice[3];

                    Debug.Log("upgrade3");
                    PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
                    return;
                }

                else if (_gamemanager.Lockets >= GunUpPrice[3] && GunMeupgrades == 5)
                {
                    _playerController.Gunmeupgrades();
                    GunmeStars[3].SetActive(true);
                     _gamemanager.Addlockets(GunUpPrice[3]);
                    Gunmeprice.text = "MAX";
                    Debug.Log("upgrade4");
                    PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
                    return;
                }
                // Every branch returns, so this runs only when none matched.
                SaveshopPrefs();
            }
        }
    }

    /// <summary>
    /// Same sequence as UpgradeGunme for the block break track. It uses BlockbreakUpPrice,
    /// BlockbreakStars, BlockBreakUPgradessave on the GameManager and Blockbreakupgrades on the
    /// PlayerController.
    /// </summary>
    public void UpgradeBlockBreaker()
    {
        if (BlockBreakupgrades >= 5)
            return;
        else
        {
            // Example: at level 4 the check reads BlockbreakUpPrice[3], the price of the final
            // tier.
            if (_gamemanager.Lockets < BlockbreakUpPrice[(int)BlockBreakupgrades - 1])
            {
                _gamemanager.ShowIAP();
                Debug.Log("not enough to upgrade blockbreaker");
            }
            else
            {
               
                  // Called before the increment, so BlockBreakupgrades still holds the old level
                  // here.
                  _gamemanager.BlockBreakUPgradessave();

                BlockBreakupgrades++;

                PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);

                // The branch is chosen by the new level. Level 4 becoming 5 falls through to the
                // last branch, which passes BlockbreakUpPrice[3] to Addlockets and shows MAX.
                if (_gamemanager.Lockets >= BlockbreakUpPrice[0] && BlockBreakupgrades == 2)
                {
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[0].SetActive(true);
                     _gamemanager.Addlockets(BlockbreakUpPrice[0]);
                    Blockbreakprice.text = "" + BlockbreakUpPrice[1];
                    Debug.Log("upgrade1");
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }

                else if (_gamemanager.Lockets >= BlockbreakUpPrice[1] && BlockBreakupgrades == 3)
                {
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[1].SetActive(true);
                     _gamemanager.Addlockets(BlockbreakUpPrice[1]);
                    Blockbreakprice.text = "" + BlockbreakUpPrice[2];
                    Debug.Log("upgrade2");
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }

                else if (_gamemanager.Lockets >= BlockbreakUpPrice[2] && BlockBreakupgrades == 4)
                {
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[2].SetActive(true);
                     _gamemanager.Addlockets(BlockbreakUpPrice[2]);
                    Blockbreakprice.text = "" + BlockbreakUpPrice[3];
                    Debug.Log("upgrade3");
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }

                else if (_gamemanager.Lockets >= BlockbreakUpPrice[3] && BlockBreakupgrades == 5)
                {
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[3].SetActive(true);
                     _gamemanager.Addlockets(BlockbreakUpPrice[3]);
                    Blockbreakprice.text = "MAX";
                    Debug.Log("upgrade4");
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }
                // Every branch returns, so this runs only when none matched.
                SaveshopPrefs();
            }
        }
    }


    /// <summary>
    /// Acts only when icon 1 is already marked as owned. It sets Icon1 to 1, stores it under
    /// Icon1Purchase, hides the badge, writes the icon1 key and saves. When _icon1 is false nothing
    /// happens.
    /// </summary>
    public void Icon1HasbeenBought()
    {
        if (_icon1 == true)
        {
            Icon1 = 1;
            PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
            IconMoney[0].SetActive(false);
            Debug.Log("Icon one bought");
            // _icon1 is already true inside this branch, so the key write below stores 1.
            _icon1 = true;
            PlayerPrefs.SetInt("icon1", _icon1 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("NEW TINGS");
        }
    }

    /// <summary>
    /// Same as Icon1HasbeenBought for icon 2, using IconMoney[1] and the icon2 key.
    /// </summary>
    public void Icon2HasbeenBought()
    {
        if (_icon2 == true)
        {
            Icon2 = 1;
            PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
            IconMoney[1].SetActive(false);
            Debug.Log("Icon 2 bought");
            _icon2 = true;
            PlayerPrefs.SetInt("icon2", _icon2 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("NEW TINGS 2");
        }
    }

    /// <summary>
    /// No ownership check here. Icon3 is set to 1 and stored under Icon3Purchase, without touching
    /// the badge or calling Save.
    /// </summary>
    public void Icon3HasbeenBought()
    {
       
            Icon3 = 1;
            PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
            Debug.Log("NEW TINGS");
       
    }

    /// <summary>
    /// Sets only the in-memory float. Nothing is written to PlayerPrefs and no UI changes.
    /// </summary>
    public void Icon4HasbeenBought()
    {
       
            Icon4 = 1;
            Debug.Log("NEW TINGS");
        
    }

    /// <summary>
    /// Same in-memory-only flag for icon 5.
    /// </summary>
    public void Icon5HasbeenBought()
    {
       
            Icon5 = 1;
            Debug.Log("NEW TINGS");
        
    }

    /// <summary>
    /// Same in-memory-only flag for icon 6.
    /// </summary>
    public void Icon6HasbeenBought()
    {
       
            Icon6 = 1;
            Debug.Log("NEW TINGS");
        
    }

    /// <summary>
    /// Same in-memory-only flag for icon 7.
    /// </summary>
    public void Icon7HasbeenBought()
    {
       
            Icon7 = 1;
            Debug.Log("NEW TINGS");
        
    }

    /// <summary>
    /// Same in-memory-only flag for icon 8.
    /// </summary>
    public void Icon8HasbeenBought()
    {
       
            Icon8 = 1;
            Debug.Log("NEW TINGS");
        
    }

    /// <summary>
    /// Same in-memory-only flag for icon 9.
    /// </summary>
    public void Icon9HasbeenBought()
    {
       
            Icon9 = 1;
            Debug.Log("NEW TINGS");
        
    }


    /// <summary>
    /// Brings each icon's Purchase float and price badge in line with the flags loaded in Start.
    /// When the original player is active, it writes USE to label 0 and Active to label 9, calls
    /// ChangeIcon and hides the first badge. Otherwise every icon N with _iconN true gets IconN =
    /// 1, IconNPurchase stored and IconMoney[N-1] hidden.
    /// </summary>
    public void UpdateIcons()
    {
      
            PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
            PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
            PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
            PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
            PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
            PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
            PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
            PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
            PlayerPrefs.GetFloat("Icon9Purchase", Icon9);

        // Label index 9 is written here, so PLayerIconText must hold at least ten entries.
        if (mainplayerisactive == true)
        {
            PLayerIconText[0].text = "USE";
            PLayerIconText[9].text = "Active";
            _playerController.ChangeIcon();
            IconMoney[0].SetActive(false);
            Debug.Log("playerIcon is 1");
        }
        else if (_icon1 == true && mainplayerisactive == false)
        {

            // ActivePlayer is rewritten with whatever PlayerIconAmount holds, not with N. These
            // blocks do not change which look is recorded as chosen.
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon1 = 1;
                PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
                IconMoney[0].SetActive(false);
            Debug.Log("1 is purchased");
        }
        // This test adds _Icon1, but its body does the same work as the block above. When both
        // hold, the writes simply repeat and only the log message differs.
        if (_Icon1 == true && _icon1 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon1 = 1;
            PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
            IconMoney[0].SetActive(false);
            Debug.Log("1 is ON");
        }


        // Icons 2 to 9 repeat the same pair of blocks with index N-1. Unlike icon 1, the first
        // block is a plain if, but both blocks already require mainplayerisactive to be false.
        if (_icon2 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon2 = 1;
                PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
                IconMoney[1].SetActive(false);
            Debug.Log("2 is purchased");
        }
        if (_icon2 == true && _Icon2 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon2 = 1;
            PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
            IconMoney[1].SetActive(false);
            Debug.Log("2 is on");
        }

        if (_icon3 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon3 = 1;
                PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
                IconMoney[2].SetActive(false);
            Debug.Log("3 is purchased");
        }
        if (_icon3 == true && _Icon3 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon3 = 1;
            PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
            IconMoney[2].SetActive(false);
            Debug.Log("3 is on");
        }

        if (_icon4 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon4 = 1;
                PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
                IconMoney[3].SetActive(false);
            Debug.Log("4 is purchased");
        }
        if (_icon4 == true && _Icon4 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon4 = 1;
            PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
            IconMoney[3].SetActive(false);
            Debug.Log("4 is on");
        }

        if (_icon5 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon5 = 1;
                PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
                IconMoney[4].SetActive(false);
            Debug.Log("5 is purchased");
        }
        if (_icon5 == true && _Icon5 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon5 = 1;
            PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
            IconMoney[4].SetActive(false);
            Debug.Log("5 is on");
        }

        if (_icon6 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon6 = 1;
                PlayerPrefs.SetFloat("Icon6Purchase", Icon6);
                IconMoney[5].SetActive(false);
            Debug.Log("6 is purchased");
        }
        if (_icon6 == true && _Icon6 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon6 = 1;
            PlayerPrefs.SetFloat("Icon6Purchase", Icon6);
            IconMoney[5].SetActive(false);
            Debug.Log("6 is on");
        }

        if (_icon7 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon7 = 1;
                PlayerPrefs.SetFloat("Icon7Purchase", Icon7);
                IconMoney[6].SetActive(false);
            Debug.Log("7 is purchased");
        }
        if (_icon7 == true && _Icon7 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon7 = 1;
            PlayerPrefs.SetFloat("Icon7Purchase", Icon7);
            IconMoney[6].SetActive(false);
            Debug.Log("7 is on");
        }

        if (_icon8 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon8 = 1;
                PlayerPrefs.SetFloat("Icon8Purchase", Icon8);
                IconMoney[7].SetActive(false);
            Debug.Log("8 is purchased");
        }
        if (_icon8 == true && _Icon8 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon8 = 1;
            PlayerPrefs.SetFloat("Icon8Purchase", Icon8);
            IconMoney[7].SetActive(false);
            Debug.Log("8 is on");
        }

        // Icon 9 uses IconMoney[8], the last of the nine slots.
        if (_icon9 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon9 = 1;
                PlayerPrefs.SetFloat("Icon9Purchase", Icon9);
                IconMoney[8].SetActive(false);
            Debug.Log("9 is purchased");
        }
        if (_icon9 == true && _Icon9 == true && mainplayerisactive == false)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon9 = 1;
            PlayerPrefs.SetFloat("Icon9Purchase", Icon9);
            IconMoney[8].SetActive(false);
            Debug.Log("9 is on");
        }

    }

    /// <summary>
    /// Selects icon 1 and charges for it only the first time. If _icon1 is already true the player
    /// switches to it for free. If not, and Lockets is below PLayerIconPrice[0], only ShowIAP is
    /// called. Otherwise the price goes to Addlockets, ownership is stored under icon1, and the
    /// same selection steps run.
    /// </summary>
    public void BuyIcon1()
    {
        PlayerPrefs.GetFloat("Icon1Purchase", Icon1);

        if (_icon1 == true)
        {
            // Selection steps: leave original-player mode, style slot 0 as chosen (colour
            // background on, black background, outline, shadow and badge off), record
            // PlayerIconAmount = 1 under ActivePlayer, and make _Icon1 the only true selection
            // flag.
            mainplayerisactive = false;
            _icon1 = true;
            PlayerPrefs.SetInt("icon1", _icon1 == true ? 1 : 0);
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(false);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
            IconMoney[0].SetActive(false);
            PlayerIconAmount = 1;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            // Clearing the other eight flags means only icon 1 is both owned and selected. On the
            // next frame WhatsAvailabletobuy therefore switches the black background off for slot
            // 0 alone.
            _Icon1 = true;
            _Icon2 = false;
            _Icon3 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            // All nine IconN keys are written, not just icon 1's, because Update rereads them
            // every frame. An old key left at 1 would bring its flag back to true on the next
            // frame.
            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon1 saved bools");

            // Marks icon 1 handled and stores it under Icon1Purchase, the key UpdateIcons also
            // writes.
            Icon1 = 1;
            PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
            // ChangeIcon runs last, after PlayerIconAmount, ActivePlayer and the selection flags
            // have all been set.
            _playerController.ChangeIcon();
            Debug.Log("BuyIcon1 Change icon");
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[0])
        {
            // Not owned and not affordable: only ShowIAP is called, with no flag, UI or
            // PlayerPrefs change.
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[0])
        {
            // This test is the complement of the one above, so this branch runs whenever that one
            // fails.
            mainplayerisactive = false;
            // Ownership is set and written before Addlockets receives the price. From then on, the
            // first branch handles this icon without charging.
            _icon1 = true;
            PlayerPrefs.SetInt("icon1", _icon1 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[0]);
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(false);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
            IconMoney[0].SetActive(false);
            PlayerIconAmount = 1;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon1 = true;
            _Icon2 = false;
            _Icon3 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon1 saved bools");



            Icon1 = 1;
            PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
            _playerController.ChangeIcon();
            Debug.Log("BuyIcon1 Change icon");
        }
    }

    /// <summary>
    /// Same flow as BuyIcon1 for icon 2: slot index 1, PLayerIconPrice[1], PlayerIconAmount = 2 and
    /// the icon2 and Icon2 keys.
    /// </summary>
    public void BuyIcon2()
    {
        PlayerPrefs.GetFloat("Icon2Purchase", Icon2);

        if (_icon2 == true)
        {
            mainplayerisactive = false;
            _icon2 = true;
            PlayerPrefs.SetInt("icon2", _icon2 == true ? 1 : 0);
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(false);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
            IconMoney[1].SetActive(false);
            PlayerIconAmount = 2;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon2 = true;
            _Icon1 = false;
            _Icon3 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            // All nine selection keys are rewritten so that the per-frame reload keeps only icon 2
            // selected.
            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon2 saved bools");

            Icon2 = 1;
            PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[1])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[1])
        {
            mainplayerisactive = false;
            _icon2 = true;
            PlayerPrefs.SetInt("icon2", _icon2 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[1]);
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(false);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
            IconMoney[1].SetActive(false);
            PlayerIconAmount = 2;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon2 = true;
            _Icon1 = false;
            _Icon3 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon2 saved bools");


            Icon2 = 1;
            PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
            _playerController.ChangeIcon();
        }
    }

    /// <summary>
    /// Same flow as BuyIcon1 for icon 3: slot index 2, PLayerIconPrice[2] and PlayerIconAmount = 3.
    /// </summary>
    public void BuyIcon3()
    {
        PlayerPrefs.GetFloat("Icon3Purchase", Icon3);

        if (_icon3 == true)
        {
            mainplayerisactive = false;
            _icon3 = true;
            PlayerPrefs.SetInt("icon3", _icon3 == true ? 1 : 0);
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(false);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
            IconMoney[2].SetActive(false);
            PlayerIconAmount = 3;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon3 = true;
            _Icon2 = false;
            _Icon1 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon3 saved bools");

            Icon3 = 1;
            PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[2])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[2])
        {
            mainplayerisactive = false;
            _icon3 = true;
            PlayerPrefs.SetInt("icon3", _icon3 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[2]);
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(false);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
            IconMoney[2].SetActive(false);
            PlayerIconAmount = 3;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon3 = true;
            _Icon2 = false;
            _Icon1 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon3 saved bools");


            Icon3 = 1;
            PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
            _playerController.ChangeIcon();
        }
    }


    /// <summary>
    /// Same flow as BuyIcon1 for icon 4: slot index 3, PLayerIconPrice[3] and PlayerIconAmount = 4.
    /// </summary>
    public void BuyIcon4()
    {

        if (_icon4 == true)
        {
            mainplayerisactive = false;
            _icon4 = true;
            PlayerPrefs.SetInt("icon4", _icon4 == true ? 1 : 0);
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(false);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
            IconMoney[3].SetActive(false);
            PlayerIconAmount = 4;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon4 = true;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon4 saved bools");

            Icon4 = 1;
            PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[3])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[3])
        {
            mainplayerisactive = false;
            _icon4 = true;
            PlayerPrefs.SetInt("icon4", _icon4 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[3]);
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(false);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
            IconMoney[3].SetActive(false);
            PlayerIconAmount = 4;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon4 = true;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon4 saved bools");


            Icon4 = 1;
            PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
            _playerController.ChangeIcon();
        }
    }

    /// <summary>
    /// Same flow as BuyIcon1 for icon 5: slot index 4, PLayerIconPrice[4] and PlayerIconAmount = 5.
    /// </summary>
    public void BuyIcon5()
    {

        if (_icon5 == true)
        {
            mainplayerisactive = false;
            _icon5 = true;
            PlayerPrefs.SetInt("icon5", _icon5 == true ? 1 : 0);
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(false);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
            IconMoney[4].SetActive(false);
            PlayerIconAmount = 5;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon5 = true;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon5 saved bools");

            Icon5 = 1;
            PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[4])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[4])
        {
            mainplayerisactive = false;
            _icon5 = true;
            PlayerPrefs.SetInt("icon5", _icon5 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[4]);
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(false);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
            IconMoney[4].SetActive(false);
            PlayerIconAmount = 5;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon5 = true;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon5 saved bools");


            Icon5 = 1;
            PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
            _playerController.ChangeIcon();
        }
    }


    /// <summary>
    /// Same flow as BuyIcon1 for icon 6: slot index 5, PLayerIconPrice[5] and PlayerIconAmount = 6.
    /// </summary>
    public void BuyIcon6()
    {

        if (_icon6 == true)
        {
            mainplayerisactive = false;
            _icon6 = true;
            PlayerPrefs.SetInt("icon6", _icon6 == true ? 1 : 0);
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(false);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
            IconMoney[5].SetActive(false);
            PlayerIconAmount = 6;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon6 = true;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon6 saved bools");

            Icon6 = 1;
            PlayerPrefs.SetFloat("Icon6Purchase", Icon6);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[5])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[5])
        {
            mainplayerisactive = false;
            _icon6 = true;
            PlayerPrefs.SetInt("icon6", _icon6 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[5]);
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(false);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
            IconMoney[5].SetActive(false);
            PlayerIconAmount = 6;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon6 = true;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon6 saved bools");


            Icon6 = 1;
            PlayerPrefs.SetFloat("Icon6Purchase", Icon6);
            _playerController.ChangeIcon();
        }
    }


    /// <summary>
    /// Same flow as BuyIcon1 for icon 7: slot index 6, PLayerIconPrice[6] and PlayerIconAmount = 7.
    /// </summary>
    public void BuyIcon7()
    {

        if (_icon7 == true)
        {
            mainplayerisactive = false;
            _icon7 = true;
            PlayerPrefs.SetInt("icon7", _icon7 == true ? 1 : 0);
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(false);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
            IconMoney[6].SetActive(false);
            PlayerIconAmount = 7;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon7 = true;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon7 saved bools");

            Icon7 = 1;
            PlayerPrefs.SetFloat("Icon7Purchase", Icon7);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[6])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[6])
        {
            mainplayerisactive = false;
            _icon7 = true;
            PlayerPrefs.SetInt("icon7", _icon7 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[6]);
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(false);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
            IconMoney[6].SetActive(false);
            PlayerIconAmount = 7;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon7 = true;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon7 saved bools");


            Icon7 = 1;
            PlayerPrefs.SetFloat("Icon7Purchase", Icon7);
            _playerController.ChangeIcon();
        }
    }


    /// <summary>
    /// Same flow as BuyIcon1 for icon 8: slot index 7, PLayerIconPrice[7] and PlayerIconAmount = 8.
    /// </summary>
    public void BuyIcon8()
    {

        if (_icon8 == true)
        {
            mainplayerisactive = false;
            _icon8 = true;
            PlayerPrefs.SetInt("icon8", _icon8 == true ? 1 : 0);
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(false);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
            IconMoney[7].SetActive(false);
            PlayerIconAmount = 8;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon8 = true;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon8 saved bools");

            Icon8 = 1;
            PlayerPrefs.SetFloat("Icon8Purchase", Icon8);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[7])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[7])
        {
            mainplayerisactive = false;
            _icon8 = true;
            PlayerPrefs.SetInt("icon8", _icon8 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[7]);
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(false);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
            IconMoney[7].SetActive(false);
            PlayerIconAmount = 8;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon8 = true;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon8 saved bools");


            Icon8 = 1;
            PlayerPrefs.SetFloat("Icon8Purchase", Icon8);
            _playerController.ChangeIcon();
        }
    }


    /// <summary>
    /// Same flow as BuyIcon1 for icon 9: slot index 8, PLayerIconPrice[8] and PlayerIconAmount = 9,
    /// the highest icon number.
    /// </summary>
    public void BuyIcon9()
    {

        if (_icon9 == true)
        {
            mainplayerisactive = false;
            _icon9 = true;
            PlayerPrefs.SetInt("icon9", _icon9 == true ? 1 : 0);
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(false);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
            IconMoney[8].SetActive(false);
            PlayerIconAmount = 9;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            // The flags are cleared in a different order here, but the result is the same: _Icon9
            // alone is true.
            _Icon8 = false;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = true;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon9 saved bools");

            Icon9 = 1;
            PlayerPrefs.SetFloat("Icon9Purchase", Icon9);
            _playerController.ChangeIcon();
        }

        else if (_gamemanager.Lockets < PLayerIconPrice[8])
        {
            _gamemanager.ShowIAP();
        }

        else if (_gamemanager.Lockets >= PLayerIconPrice[8])
        {
            mainplayerisactive = false;
            _icon9 = true;
            PlayerPrefs.SetInt("icon9", _icon9 == true ? 1 : 0);
            _gamemanager.Addlockets(PLayerIconPrice[8]);
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(false);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
            IconMoney[8].SetActive(false);
            PlayerIconAmount = 9;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon8 = false;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = true;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();
            Debug.Log("BuyIcon9 saved bools");


            Icon9 = 1;
            PlayerPrefs.SetFloat("Icon9Purchase", Icon9);
            _playerController.ChangeIcon();
        }
    }

    /// <summary>
    /// Switches back to the original player with no price check. It sets mainplayerisactive, stores
    /// 10 under ActivePlayer (one past the nine icon numbers), calls MainPlayerActivate and clears
    /// all nine selection flags in memory and in PlayerPrefs. Icon visuals are not touched here. On
    /// the next frame WhatsAvailabletobuy restyles owned icons and replaces the Active label with
    /// ACTIVE.
    /// </summary>
    public void OriginalPlayer()
    {

            mainplayerisactive = true;
            PlayerIconAmount = 10;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _playerController.MainPlayerActivate();
            PLayerIconText[9].text = "Active";
            _Icon8 = false;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = false;

         // Writing the cleared flags matters because Update reloads them from PlayerPrefs every
         // frame.
         PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
         PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
         PlayerPrefs.Save();
         Debug.Log("original on");

    }

    /// <summary>
    /// Copies the nine icon prices into their labels in index order. Both arrays need at least nine
    /// entries, or this throws before the later labels are set.
    /// </summary>
    public void IConPrices()
    {
        IconPricestext[0].text ="" + PLayerIconPrice[0];
        IconPricestext[1].text = "" + PLayerIconPrice[1];
        IconPricestext[2].text = "" + PLayerIconPrice[2];
        IconPricestext[3].text = "" + PLayerIconPrice[3];
        IconPricestext[4].text = "" + PLayerIconPrice[4];
        IconPricestext[5].text = "" + PLayerIconPrice[5];
        IconPricestext[6].text = "" + PLayerIconPrice[6];
        IconPricestext[7].text = "" + PLayerIconPrice[7];
        IconPricestext[8].text = "" + PLayerIconPrice[8];

    }

    /// <summary>
    /// Per-frame refresh. It reloads both flag sets from PlayerPrefs, restyles each owned icon and
    /// sets label 9 from mainplayerisactive. Once the keys exist, a flag changed only in memory is
    /// replaced by its stored value on the next call.
    /// </summary>
    public void WhatsAvailabletobuy()
    {
        PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
        PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
        PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
        PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
        PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
        PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
        PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
        PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
        PlayerPrefs.GetFloat("Icon9Purchase", Icon9);

        // A missing key leaves the field as it was. Start writes all eighteen keys, so after it
        // these reads find a value.
        if (PlayerPrefs.HasKey("Icon1"))
        {
            if (PlayerPrefs.GetInt("Icon1") == 1)
                _Icon1 = true;
            else
                _Icon1 = false;
        }

        if (PlayerPrefs.HasKey("Icon2"))
        {
            if (PlayerPrefs.GetInt("Icon2") == 1)
                _Icon2 = true;
            else
                _Icon2 = false;
        }

        if (PlayerPrefs.HasKey("Icon3"))
        {
            if (PlayerPrefs.GetInt("Icon3") == 1)
                _Icon3 = true;
            else
                _Icon3 = false;
        }

        if (PlayerPrefs.HasKey("Icon4"))
        {
            if (PlayerPrefs.GetInt("Icon4") == 1)
                _Icon4 = true;
            else
                _Icon4 = false;
        }

        if (PlayerPrefs.HasKey("Icon5"))
        {
            if (PlayerPrefs.GetInt("Icon5") == 1)
                _Icon5 = true;
            else
                _Icon5 = false;
        }

        if (PlayerPrefs.HasKey("Icon6"))
        {
            if (PlayerPrefs.GetInt("Icon6") == 1)
                _Icon6 = true;
            else
                _Icon6 = false;
        }

        if (PlayerPrefs.HasKey("Icon7"))
        {
            if (PlayerPrefs.GetInt("Icon7") == 1)
                _Icon7 = true;
            else
                _Icon7 = false;
        }

        if (PlayerPrefs.HasKey("Icon8"))
        {
            if (PlayerPrefs.GetInt("Icon8") == 1)
                _Icon8 = true;
            else
                _Icon8 = false;
        }

        if (PlayerPrefs.HasKey("Icon9"))
        {
            if (PlayerPrefs.GetInt("Icon9") == 1)
                _Icon9 = true;
            else
                _Icon9 = false;
        }

        // Reload of the ownership flags, with the same rule for missing keys.
        if (PlayerPrefs.HasKey("icon1"))
        {
            if (PlayerPrefs.GetInt("icon1") == 1)
                _icon1 = true;
            else
                _icon1 = false;
        }

        if (PlayerPrefs.HasKey("icon2"))
        {
            if (PlayerPrefs.GetInt("icon2") == 1)
                _icon2 = true;
            else
                _icon2 = false;
        }

        if (PlayerPrefs.HasKey("icon3"))
        {
            if (PlayerPrefs.GetInt("icon3") == 1)
                _icon3 = true;
            else
                _icon3 = false;
        }

        if (PlayerPrefs.HasKey("icon4"))
        {
            if (PlayerPrefs.GetInt("icon4") == 1)
                _icon4 = true;
            else
                _icon4 = false;
        }

        if (PlayerPrefs.HasKey("icon5"))
        {
            if (PlayerPrefs.GetInt("icon5") == 1)
                _icon5 = true;
            else
                _icon5 = false;
        }

        if (PlayerPrefs.HasKey("icon6"))
        {
            if (PlayerPrefs.GetInt("icon6") == 1)
                _icon6 = true;
            else
                _icon6 = false;
        }

        if (PlayerPrefs.HasKey("icon7"))
        {
            if (PlayerPrefs.GetInt("icon7") == 1)
                _icon7 = true;
            else
                _icon7 = false;
        }

        if (PlayerPrefs.HasKey("icon8"))
        {
            if (PlayerPrefs.GetInt("icon8") == 1)
                _icon8 = true;
            else
                _icon8 = false;
        }

        if (PlayerPrefs.HasKey("icon9"))
        {
            if (PlayerPrefs.GetInt("icon9") == 1)
                _icon9 = true;
            else
                _icon9 = false;
        }

        // Two-step styling per icon. An owned icon first gets both backgrounds on with outline and
        // shadow off; if it is also selected, the second test switches its black background off
        // again. Example: own icons 1 and 3 with 3 selected, and slot 0 ends with black on while
        // slot 2 ends with black off. Icons not owned are not touched.
        if (_icon1 == true)
        {
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(true);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
        }
        // This test must follow the one above so that its false for the black background wins for
        // the selected icon.
        if (_icon1 == true && _Icon1 == true)
        {
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(false);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
        }

        // Icons 2 to 9 repeat the same pair of tests with array index N-1.
        if (_icon2 == true)
        {
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(true);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
        }

        if (_icon2 == true && _Icon2 == true)
        {
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(false);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
        }

        if (_icon3 == true)
        {
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(true);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
        }

        if (_icon3 == true && _Icon3 == true)
        {
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(false);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
        }

        if (_icon4 == true)
        {
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(true);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
        }

        if (_icon4 == true && _Icon4 == true)
        {
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(false);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
        }

        if (_icon5 == true)
        {
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(true);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
        }

        if (_icon5 == true && _Icon5 == true)
        {
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(false);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
        }

        if (_icon6 == true)
        {
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(true);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
        }

        if (_icon6 == true && _Icon6 == true)
        {
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(false);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
        }

        if (_icon7 == true)
        {
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(true);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
        }

        if (_icon7 == true && _Icon7 == true)
        {
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(false);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
        }

        if (_icon8 == true)
        {
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(true);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
        }

        if (_icon8 == true && _Icon8 == true)
        {
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(false);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
        }

        if (_icon9 == true)
        {
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(true);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
        }

        if (_icon9 == true && _Icon9 == true)
        {
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(false);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
        }

        // The two checks on mainplayerisactive are exclusive, so label 9 gets exactly one of USE
        // or ACTIVE on each call.
        if (mainplayerisactive == false)
        {
            PLayerIconText[9].text = "USE";
        }

        if (mainplayerisactive == true)
        {
            PLayerIconText[9].text = "ACTIVE";
            // While the original player is active, all selection flags are cleared, written and
            // saved on every frame. A selection key set to 1 elsewhere is therefore reset on the
            // next frame.
            _Icon1 = false;
            _Icon2 = false;
            _Icon3 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 == true ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 == true ? 1 : 0);
            PlayerPrefs.Save();

        }
    }
}
