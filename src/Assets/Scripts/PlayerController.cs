/*
 * Controls the player in a 2D Unity scene. FixedUpdate moves a Rigidbody2D from the Horizontal and
 * Vertical axes inside a clamped box, Update fires pooled bolts while the gun power-up is on, and
 * OnCollisionEnter2D decides whether touching a Block scores or ends the game. Four public
 * Activated methods each start a timed power-up: they set a state flag, hide the default look and
 * every skin icon, show the sprite for the stored upgrade level, and restart a coroutine that
 * undoes this after a saved number of seconds. The upgrade methods raise those levels and
 * durations up to 5 and save them in PlayerPrefs, which Start reads back. ChangeIcon reads skin
 * flags from PlayerPrefs, calls the Shop, shows the first selected skin and records its number in
 * PlayerIconAmount, which the timer coroutines use to restore the right look.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Expects a Rigidbody2D and a Renderer on the same GameObject, and scene objects named
/// GameController and Shop. The arrays are indexed directly, so PlayerIcons needs at least 9
/// entries and each power-up sprite array needs at least 5.
/// </summary>
public class PlayerController : MonoBehaviour
{

    /// <summary>
    /// Points passed to GameManager.AddScore for each block hit that scores, in either scoring
    /// branch of OnCollisionEnter2D.
    /// </summary>
    public int scorevalue;
    /// <summary>
    /// Half-width of the allowed area: FixedUpdate clamps x to the range -MapWidth..MapWidth.
    /// </summary>
    public float MapWidth;
    /// <summary>
    /// Units per second at full axis input, multiplied by the frame step in FixedUpdate.
    /// </summary>
    public float speed = 10f;
    public float MaxLength;
    /// <summary>
    /// The y position is clamped to -MinLength..MaxLength, so MinLength is a positive distance
    /// below zero rather than a coordinate.
    /// </summary>
    public float MinLength;
    /// <summary>
    /// Counts collisions with PowerUp-tagged objects over the life of this component; nothing
    /// resets it.
    /// </summary>
    float powerupHit;

    [Space(10)]
    // fire options for player
    public float FireRate;
    /// <summary>
    /// Time.time after which the next bolt may fire. Each shot adds FireRate to the current time to
    /// set it again; FireRate is loaded from and saved to the Firerate key.
    /// </summary>
    public float nextFire;

    [Space(10)]
    // the game object prefabs and spawns
    public GameObject[] Player;
    /// <summary>
    /// Only shotspawn[0] is read, as the position each pulled bolt is moved to.
    /// </summary>
    public Transform[] shotspawn;
    /// <summary>
    /// Each power-up sprite array is indexed 0..4, one entry per upgrade level 1..5, and the
    /// Activated methods leave exactly one entry shown while that power-up runs.
    /// </summary>
    public GameObject[] MiniMeSprites;
    public GameObject[] BigMeSprites;
    public GameObject[] BlockBreakSprites;
    public GameObject[] GunMeSprites;

    [Space(10)]
    // the condition the player could be in
    public bool ShieldOn;
    public bool GunOn;
    public bool MiniMe;
    public bool BigMe;
    public bool SlowMoOn;
    public bool BlockBreakerDestroy;
    /// <summary>
    /// The default player look. It is hidden while a power-up sprite or a skin icon is shown, and
    /// enabled again when the default (PlayerIconAmount 0 or 10) applies.
    /// </summary>
    public Renderer rend;
    /// <summary>
    /// This collider is switched off together with rend by MiniMe, BigMe, GunMe and skin selection,
    /// but BlockBreaker leaves it on.
    /// </summary>
    public Collider2D MainPlayer;

    [Space(10)]
    // the timers for the power ups
    public float MiniMeSec;
    public float BigMeSec;
    public float GunOnSec;
    public float BlockBreackerSec;
    public float forceApplied;

    [Space(10)]
    // the approved version of the player
    public GameObject[] PlayerIcons;
    /// <summary>
    /// Which skin is active: 1..9 select PlayerIcons[n-1], while 0 and 10 mean the default
    /// renderer. It is saved as ActivePlayer, and because it is a float the restores compare it
    /// against exact whole numbers.
    /// </summary>
    public float PlayerIconAmount;

    public float MiniMeupgrades;


    // the rigidbody 
    private Rigidbody2D rb;

    // the gamecontrol script 
    public GameManager _gameController;

    [Space(10)]
    // the shop script
    private Shop _shopscript;
    /// <summary>
    /// Compared against 1 in ChangeIcon: the first of these at or below 1 picks which Shop
    /// IconNHasbeenBought call is made before the skin is chosen.
    /// </summary>
    public float Icon1, Icon2, Icon3, Icon4, Icon5, Icon6, Icon7, Icon8, Icon9;
    /// <summary>
    /// Selection flags refreshed in ChangeIcon from the int keys Icon1..Icon9, where 1 means true;
    /// a missing key leaves the flag unchanged.
    /// </summary>
    public  bool _Icon1, _Icon2, _Icon3, _Icon4, _Icon5, _Icon6, _Icon7, _Icon8, _Icon9;
    public bool _icon1, _icon2, _icon3, _icon4, _icon5, _icon6, _icon7, _icon8, _icon9;

    [Space(10)]
    // the player upgrade levels
    public float _minimeupgrade = 1;
    /// <summary>
    /// The four upgrade levels run from 1 to 5, are stored as floats and are loaded in Start; a
    /// level n shows sprite index n-1 when its power-up starts.
    /// </summary>
    public float _bigmeupgrade = 1;
    public float _gunmeupgrade = 1;
    public float _blockbreakupgrade = 1;

    private void Awake()
    {


    }

    /// <summary>
    /// Clears the flags, caches references, then loads saved levels and timings. Each GetFloat uses
    /// the current field value as its default, so inspector values apply until something has been
    /// saved. ChangeIcon runs last because it needs _shopscript and rend already assigned.
    /// </summary>
    void Start()

    {
        
        // when needed the player renderer should be on and powerups off
        rend = GetComponent<Renderer>();
        // Start assumes the default look; ChangeIcon at the end hides it again if a skin flag is
        // set.
        rend.enabled = true;

        // All power-up flags start cleared, so no timer coroutine is expected to be running at
        // scene load.
        ShieldOn = false;
        GunOn = false;
        MiniMe = false;
        BigMe = false;
        SlowMoOn = false;
        BlockBreakerDestroy = false;

        // find and get the game controller script
        _gameController = GameObject.Find("GameController").GetComponent<GameManager>();
        // _shopscript must be set before the ChangeIcon call below, which calls into it.
        _shopscript = GameObject.Find("Shop").GetComponent<Shop>();

        //collect the rigidbody
        rb = GetComponent<Rigidbody2D>();

        // timer for the powerups
        _minimeupgrade = PlayerPrefs.GetFloat("Minimeupgradelevel", _minimeupgrade);
        // Level and duration are separate keys. Each upgrade method writes both at once, so after
        // the first upgrade they stay in step.
        MiniMeSec = PlayerPrefs.GetFloat("MinimeupgradeSec", MiniMeSec);


        _bigmeupgrade = PlayerPrefs.GetFloat("Bigmeupgradelevel", _bigmeupgrade);
        BigMeSec = PlayerPrefs.GetFloat("BigmeupgradeSec", BigMeSec);


        _gunmeupgrade = PlayerPrefs.GetFloat("Gunmeupgradelevel", _gunmeupgrade);
        GunOnSec = PlayerPrefs.GetFloat("GunmeupgradeSec", GunOnSec);
       

        _blockbreakupgrade = PlayerPrefs.GetFloat("Blockbreakupgradelevel", _blockbreakupgrade);
        BlockBreackerSec = PlayerPrefs.GetFloat("BlockbreakupgradeSec", BlockBreackerSec);

        // Only Gunmeupgrades lowers this value, from level 4 upward; a smaller FireRate gives a
        // shorter gap between bolts.
        FireRate = PlayerPrefs.GetFloat("Firerate", FireRate);

        Debug.Log("playerprefs for player");
        // Activate the selected player
        PlayerIconAmount = PlayerPrefs.GetFloat("ActivePlayer", PlayerIconAmount);


        // mini me increased time
        PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);

       
        Debug.Log(" _icons bools collected on start");
        // for icon activation buying
        PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
        PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
        PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
        PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
        PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
        PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
        PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
        PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
        PlayerPrefs.GetFloat("Icon9Purchase", Icon9);

        // Reapplies the saved skin choice; if an IconN flag is set, this can overwrite the
        // PlayerIconAmount just loaded.
        ChangeIcon();
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so each physics step moves at
    /// most speed × step per axis. With speed 10 and a 0.02 s step, a held key moves 0.2 units.
    /// </summary>
    private void FixedUpdate()
    {

        //player Movement control with keys and with constraints
        float MoveHorizontal = Input.GetAxisRaw("Horizontal")* Time.deltaTime * speed;
        float moveVertical = Input.GetAxisRaw("Vertical")* Time.deltaTime * speed;
  
        // GetAxisRaw gives -1, 0 or 1 for keys, so a diagonal moves the full step on both axes,
        // about 1.41 times the straight-line distance.
        Vector2 position = rb.position + new Vector2(MoveHorizontal, moveVertical);

            position.x = Mathf.Clamp(position.x, -MapWidth, MapWidth);
            // Example: with MinLength 4 and MaxLength 3, y stays between -4 and 3, and a target of
            // y = 3.2 becomes 3.
            position.y = Mathf.Clamp(position.y, -MinLength, MaxLength);

            // Moving through the Rigidbody2D rather than the transform keeps the physics body and
            // the GameObject in sync.
            rb.MovePosition(position);



    }

    // Update is called once per frame
    void Update()
    {
        // while the gun is on shoot at the fire rate
        if (Time.time > nextFire && GunOn)
        {
           
            // Scheduling from the current time allows at most one bolt per frame. For example,
            // with FireRate 0.25, a shot at t = 1.0 blocks further shots until Time.time passes
            // 1.25.
            nextFire = Time.time + FireRate;
            // The bolt is pulled from the pool named Bolts and only repositioned here to
            // shotspawn[0]; nothing in this method sets its motion.
            ObjectPoolManager.PullObject("Bolts").transform.position = shotspawn[0].transform.position;
            Debug.Log("GunOn");

        }

       
                if (MiniMe)
        {
            Debug.Log("mini me is on");
                    return;

                }
                else
                    if (BigMe)
                {
                    return;
                }
                else
                    if (GunOn)
                {
                    return;
                }
                else
           

           
                        if (BlockBreakerDestroy)
                        {
                            return;
                        }


    }




    /// <summary>
    /// Runs on every collision: PowerUp hits are counted, and Block hits either score or end the
    /// game. A Block hit scores during the block-breaker power-up or when GameManager.BlockBreaker
    /// is set; otherwise it ends the game.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll)
    {
       
    
        
        // The tag comparisons use plain string equality, so the scene tags must be exactly PowerUp
        // and Block.
        if (coll.gameObject.tag == "PowerUp")
        {
            
            // The first PowerUp collision returns early. From the second on, the method continues,
            // but the Block checks below cannot match a PowerUp tag, so nothing more happens for
            // it.
            powerupHit++;
            if (powerupHit <= 1)
            {
                return;
            }
            
        }
        
        // The local flag is checked before the tag, so a block touched while BlockBreakerDestroy
        // is on never reaches EndGame.
        if (BlockBreakerDestroy)
        {
            

            if (coll.gameObject.tag == "Block")
            {

                // A camera shake, the sound at _SFX[3] and a pooled explosion at the block's
                // position mark the hit; this method does not remove the block itself.
                EZCameraShake.CameraShaker.Instance.ShakeOnce(1.7f, 1.4f, .2f, .2f);
                _gameController._SFX[3].Play();
                ObjectPoolManager.PullObject("BlockerBreakerExplosion").transform.position = coll.gameObject.transform.position;
                // Uses the same scorevalue as the GameManager.BlockBreaker branch below.
                _gameController.AddScore(scorevalue);

                Debug.Log("Force applied");
            }
        }
        else
            if (coll.gameObject.tag == "Block")
            {
                ObjectPoolManager.PullObject("PlayerExplosion").transform.position = gameObject.transform.position;
                // Without the local flag, the player explosion is spawned first either way;
                // GameManager.BlockBreaker then decides between scoring and EndGame.
                if (_gameController.BlockBreaker)
                {
                    _gameController.AddScore(scorevalue);
                }
                else
                {
                    _gameController.EndGame();
                    Debug.Log("block death");
                }

            }


    }

      /// <summary>
      /// Starts the shrink power-up. It first cancels BigMe (flag, timer and sprites) and the
      /// BlockBreaker flag, so only one size state applies. It then hides the default look and all
      /// skins, shows the sprite for the current level and restarts the timer.
      /// </summary>
      public void MiniMeActivated()
        {

            _gameController._SFX[0].Play();
            Debug.Log("Play pick up");

            if (BigMe)
            {
                BigMe = false;
                // The string form of StopCoroutine matches the StartCoroutine("BigMeTime") in
                // BigMeActivated; both must use the same name string for this to cancel the timer.
                StopCoroutine("BigMeTime");
                foreach (GameObject sprite in BigMeSprites) sprite.SetActive(false);
            }
            if (BlockBreakerDestroy)
            {
                BlockBreakerDestroy = false;
            }

            MiniMe = true;
            // The pickup effect is pulled from the RedPickUp pool at the player position;
            // MiniMeTime pulls the same effect again when the power-up ends.
            ObjectPoolManager.PullObject("RedPickUp").transform.position = gameObject.transform.position;
            // With rend hidden and MainPlayer off, the MiniMe sprite is the only visible form, and
            // this collider stops producing collision callbacks.
            rend.enabled = false;
            MainPlayer.enabled = false;
            // hide all player icons
            PlayerIcons[0].SetActive(false);
            PlayerIcons[1].SetActive(false);
            PlayerIcons[2].SetActive(false);
            PlayerIcons[3].SetActive(false);
            PlayerIcons[4].SetActive(false);
            PlayerIcons[5].SetActive(false);
            PlayerIcons[6].SetActive(false);
            PlayerIcons[7].SetActive(false);
            PlayerIcons[8].SetActive(false);
        // upgrade states
                 if (_minimeupgrade == 1)
                    {
                        // Level n shows MiniMeSprites[n-1] and hides the other four; a level
                        // outside 1..5, or a non-whole value, leaves every sprite as it was.
                        MiniMeSprites[0].SetActive(true);
                        MiniMeSprites[1].SetActive(false);
                        MiniMeSprites[2].SetActive(false);
                        MiniMeSprites[3].SetActive(false);
                        MiniMeSprites[4].SetActive(false);
                        Debug.Log("upgrade1");
                    }
                    else
                    if (_minimeupgrade == 2)
                    {
                        MiniMeSprites[1].SetActive(true);
                        MiniMeSprites[0].SetActive(false);
                        MiniMeSprites[2].SetActive(false);
                        MiniMeSprites[3].SetActive(false);
                        MiniMeSprites[4].SetActive(false);
                        Debug.Log("upgrade2");
                    }
                    else
                    if (_minimeupgrade == 3)
                    {
                        MiniMeSprites[2].SetActive(true);
                        MiniMeSprites[1].SetActive(false);
                        MiniMeSprites[0].SetActive(false);
                        MiniMeSprites[3].SetActive(false);
                        MiniMeSprites[4].SetActive(false);
                        Debug.Log("upgrade3");
                    }
                    else
                    if (_minimeupgrade == 4)
                    {
                        MiniMeSprites[3].SetActive(true);
                        MiniMeSprites[1].SetActive(false);
                        MiniMeSprites[2].SetActive(false);
                        MiniMeSprites[0].SetActive(false);
                        MiniMeSprites[4].SetActive(false);
                        Debug.Log("upgrade4");
                    }
                    else
                    if (_minimeupgrade == 5)
                    {
                        MiniMeSprites[4].SetActive(true);
                        MiniMeSprites[1].SetActive(false);
                        MiniMeSprites[2].SetActive(false);
                        MiniMeSprites[3].SetActive(false);
                        MiniMeSprites[0].SetActive(false);
                        Debug.Log("upgrade5");
                    }
          
                // Stopping before starting restarts the countdown. A second pickup therefore gets
                // a fresh full MiniMeSec rather than two overlapping timers.
                StopCoroutine("MiniMeTime");
                StartCoroutine("MiniMeTime");
        }

        /// <summary>
        /// After MiniMeSec seconds, clears MiniMe and restores the look for PlayerIconAmount. The
        /// closing block then enables rend and MainPlayer for every value and calls ChangeIcon,
        /// which hides them again if a skin flag is set.
        /// </summary>
        private IEnumerator MiniMeTime()
    {

        // MiniMeSec is read when the wait is created, so an upgrade bought during the power-up
        // only affects the next one.
        yield return new WaitForSeconds(MiniMeSec);


        ObjectPoolManager.PullObject("RedPickUp").transform.position = gameObject.transform.position;

        MiniMe = false;
        _gameController._SFX[0].Play();
        Debug.Log("Play pick up");


        // Values 1..9 show PlayerIcons[n-1] again; for example, PlayerIconAmount 4 shows
        // PlayerIcons[3].
        if (PlayerIconAmount == 1)
        {
            PlayerIcons[0].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 2)
        {
            PlayerIcons[1].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 3)
        {
            PlayerIcons[2].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 4)
        {
            PlayerIcons[3].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 5)
        {
            PlayerIcons[4].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 6)
        {
            PlayerIcons[5].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 7)
        {
            PlayerIcons[6].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 8)
        {
            PlayerIcons[7].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 9)
        {
            PlayerIcons[8].SetActive(true);
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        // Both 0 and 10 mean the default look, so the renderer and collider come back instead of
        // an icon.
        if (PlayerIconAmount == 0)
        {
            rend.enabled = true;
            MainPlayer.enabled = true;
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 10)
        {
            rend.enabled = true;
            MainPlayer.enabled = true;
            MiniMeSprites[0].SetActive(false);
            MiniMeSprites[1].SetActive(false);
            MiniMeSprites[2].SetActive(false);
            MiniMeSprites[3].SetActive(false);
            MiniMeSprites[4].SetActive(false);
        }
        // Runs for every PlayerIconAmount, so the default renderer and collider are enabled even
        // right after an icon was shown; the ChangeIcon call below settles the final state.
        rend.enabled = true;
        MainPlayer.enabled = true;
        // Player[1] is the only Player entry referenced in this class, and only here.
        Player[1].SetActive(false);
        MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
        ChangeIcon();

    }

    /// <summary>
    /// Starts the growth power-up, mirroring MiniMeActivated. It cancels MiniMe's flag, timer and
    /// sprites and the BlockBreaker flag, then shows the BigMeSprites entry for _bigmeupgrade and
    /// restarts BigMeTime.
    /// </summary>
    public void BigMeActivated()
    {
        _gameController._SFX[0].Play();
        Debug.Log("Play pick up");

        if (MiniMe)
        {
            MiniMe = false;
            StopCoroutine("MiniMeTime");
            foreach (GameObject sprite in MiniMeSprites) sprite.SetActive(false);
        }
        if (BlockBreakerDestroy)
        {
            BlockBreakerDestroy = false;
        }
        BigMe = true;
        // The effect from the YellowPickUp pool marks the start here, and BigMeTime pulls it again
        // at the end.
        ObjectPoolManager.PullObject("YellowPickUp").transform.position = gameObject.transform.position;
        // BigMe also disables MainPlayer, so this collider reports no hits while the power-up
        // runs.
        MainPlayer.enabled = false;
        rend.enabled = false;


            PlayerIcons[0].SetActive(false);
            PlayerIcons[1].SetActive(false);
            PlayerIcons[2].SetActive(false);
            PlayerIcons[3].SetActive(false);
            PlayerIcons[4].SetActive(false);
            PlayerIcons[5].SetActive(false);
            PlayerIcons[6].SetActive(false);
            PlayerIcons[7].SetActive(false);
            PlayerIcons[8].SetActive(false);


        // Level n shows BigMeSprites[n-1]; for example, _bigmeupgrade 3 shows index 2 and hides 0,
        // 1, 3 and 4.
        if (_bigmeupgrade == 1)
        {
            BigMeSprites[0].SetActive(true);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        else
        if (_bigmeupgrade == 2)
        {
            BigMeSprites[1].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        else
        if (_bigmeupgrade == 3)
        {
            BigMeSprites[2].SetActive(true);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        else
        if (_bigmeupgrade == 4)
        {
            BigMeSprites[3].SetActive(true);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        else
        if (_bigmeupgrade == 5)
        {
            BigMeSprites[4].SetActive(true);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[0].SetActive(false);
        }


        // Restarting means a repeat pickup runs for a full BigMeSec from now.
        StopCoroutine("BigMeTime");
        StartCoroutine("BigMeTime");

    }

 
    /// <summary>
    /// Unlike MiniMeTime, this calls ChangeIcon before the restore, so the branches below use the
    /// PlayerIconAmount that ChangeIcon may have just updated.
    /// </summary>
    private IEnumerator BigMeTime()
    {
        yield return new WaitForSeconds(BigMeSec);
        ObjectPoolManager.PullObject("YellowPickUp").transform.position = gameObject.transform.position;
        BigMe = false;
        _gameController._SFX[0].Play();
        Debug.Log("Play pick up");

        ChangeIcon();
        if (PlayerIconAmount == 1)
        {
            PlayerIcons[0].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 2)
        {
            PlayerIcons[1].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 3)
        {
            PlayerIcons[2].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 4)
        {
            PlayerIcons[3].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 5)
        {
            PlayerIcons[4].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 6)
        {
            PlayerIcons[5].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 7)
        {
            PlayerIcons[6].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 8)
        {
            PlayerIcons[7].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 9)
        {
            PlayerIcons[8].SetActive(true);
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        // For 0 and 10, the default renderer and collider come back; any value outside 0..10
        // leaves only ChangeIcon's result in place.
        if (PlayerIconAmount == 0)
        {
            rend.enabled = true;
            MainPlayer.enabled = true;
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 10)
        {
            rend.enabled = true;
            MainPlayer.enabled = true;
            BigMeSprites[0].SetActive(false);
            BigMeSprites[1].SetActive(false);
            BigMeSprites[2].SetActive(false);
            BigMeSprites[3].SetActive(false);
            BigMeSprites[4].SetActive(false);
        }
        
    }

    /// <summary>
    /// Starts the gun power-up. Unlike MiniMe and BigMe, it cancels no other power-up, so GunOn can
    /// run alongside them; Update fires bolts while GunOn is true.
    /// </summary>
    public void ShootMeActivated()
    {
        _gameController._SFX[0].Play();
        Debug.Log("Play pick up");

        GunOn = true;
        ObjectPoolManager.PullObject("BluePickUp").transform.position = gameObject.transform.position;
        // The GunMe sprite replaces the default look, and the collider is switched off as with
        // MiniMe and BigMe.
        rend.enabled = false;
        MainPlayer.enabled = false;


            PlayerIcons[0].SetActive(false);
            PlayerIcons[1].SetActive(false);
            PlayerIcons[2].SetActive(false);
            PlayerIcons[3].SetActive(false);
            PlayerIcons[4].SetActive(false);
            PlayerIcons[5].SetActive(false);
            PlayerIcons[6].SetActive(false);
            PlayerIcons[7].SetActive(false);
            PlayerIcons[8].SetActive(false);

        // Level n shows GunMeSprites[n-1], and the other four entries are hidden.
        if (_gunmeupgrade == 1)
        {
            GunMeSprites[0].SetActive(true);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        else
        if (_gunmeupgrade == 2)
        {
            GunMeSprites[1].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        else
        if (_gunmeupgrade == 3)
        {
            GunMeSprites[2].SetActive(true);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        else
        if (_gunmeupgrade == 4)
        {
            GunMeSprites[3].SetActive(true);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        else
        if (_gunmeupgrade == 5)
        {
            GunMeSprites[4].SetActive(true);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[0].SetActive(false);

        }
        // Restarts by name: the string must match the method name ShootMetime exactly, including
        // case.
        StopCoroutine("ShootMetime");
        StartCoroutine("ShootMetime");

    }

  
    /// <summary>
    /// After GunOnSec seconds, clears GunOn so Update stops firing from its next frame. ChangeIcon
    /// and the PlayerIconAmount branches then restore the normal look.
    /// </summary>
    private IEnumerator ShootMetime()
    {
        yield return new WaitForSeconds(GunOnSec);
        ObjectPoolManager.PullObject("BluePickUp").transform.position = gameObject.transform.position;
        GunOn = false;
        _gameController._SFX[0].Play();
        Debug.Log("Play pick up");


        ChangeIcon();
        if (PlayerIconAmount == 1)
        {
            PlayerIcons[0].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 2)
        {
            PlayerIcons[1].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 3)
        {
            PlayerIcons[2].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 4)
        {
            PlayerIcons[3].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 5)
        {
            PlayerIcons[4].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 6)
        {
            PlayerIcons[5].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 7)
        {
            PlayerIcons[6].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 8)
        {
            PlayerIcons[7].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 9)
        {
            PlayerIcons[8].SetActive(true);
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 0)
        {
            MainPlayer.enabled = true;
            rend.enabled = true;
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 10)
        {
            rend.enabled = true;
            MainPlayer.enabled = true;
            GunMeSprites[0].SetActive(false);
            GunMeSprites[1].SetActive(false);
            GunMeSprites[2].SetActive(false);
            GunMeSprites[3].SetActive(false);
            GunMeSprites[4].SetActive(false);
        }

    }

    /// <summary>
    /// Starts block breaking. It shows the sprite for _blockbreakupgrade, sets BlockBreakerDestroy
    /// so block collisions score, and hides rend and all skins. It does not clear MiniMe, BigMe or
    /// GunOn.
    /// </summary>
    public void BlockBreakerActivated()
    {
        _gameController._SFX[0].Play();
        Debug.Log("Play pick up");

        // Level n shows BlockBreakSprites[n-1]. The sprite is set before the flag, and nothing
        // reads the flag in between.
        if (_blockbreakupgrade == 1)
        {
            BlockBreakSprites[0].SetActive(true);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        else
        if (_blockbreakupgrade == 2)
        {
            BlockBreakSprites[1].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        else
        if (_blockbreakupgrade == 3)
        {
            BlockBreakSprites[2].SetActive(true);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        else
        if (_blockbreakupgrade == 4)
        {
            BlockBreakSprites[3].SetActive(true);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        else
        if (_blockbreakupgrade == 5)
        {
            BlockBreakSprites[4].SetActive(true);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[0].SetActive(false);
        }

        BlockBreakerDestroy = true;
        // Only rend is hidden. MainPlayer stays on, so collisions keep arriving and the
        // BlockBreakerDestroy branch of OnCollisionEnter2D scores block hits.
        rend.enabled = false; 
        
        
            PlayerIcons[0].SetActive(false);
            PlayerIcons[1].SetActive(false);
            PlayerIcons[2].SetActive(false);
            PlayerIcons[3].SetActive(false);
            PlayerIcons[4].SetActive(false);
            PlayerIcons[5].SetActive(false);
            PlayerIcons[6].SetActive(false);
            PlayerIcons[7].SetActive(false);
            PlayerIcons[8].SetActive(false);
        // The pickup effect comes from the PurplePickUp pool, the same one BlockBreakerTime uses
        // when the power-up ends.
        ObjectPoolManager.PullObject("PurplePickUp").transform.position = gameObject.transform.position;
        StopCoroutine("BlockBreakerTime");
        StartCoroutine("BlockBreakerTime");
        Debug.Log("block breaker time co routine");

    }

    /// <summary>
    /// After BlockBreackerSec seconds, clears the local flag, calls
    /// GameManager.BlockBreakerDeactivate, and restores the look chosen by ChangeIcon and
    /// PlayerIconAmount.
    /// </summary>
    private IEnumerator BlockBreakerTime()
    {
        yield return new WaitForSeconds(BlockBreackerSec);
        ObjectPoolManager.PullObject("PurplePickUp").transform.position = gameObject.transform.position;
        // Once the flag is cleared, a block hit takes the non-breaker path in OnCollisionEnter2D.
        BlockBreakerDestroy = false;
        _gameController.BlockBreakerDeactivate();
        _gameController._SFX[0].Play();
        Debug.Log("Play pick up");

        ChangeIcon();
        if (PlayerIconAmount == 1)
        {
            PlayerIcons[0].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 2)
        {
            PlayerIcons[1].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 3)
        {
            PlayerIcons[2].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 4)
        {
            PlayerIcons[3].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 5)
        {
            PlayerIcons[4].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 6)
        {
            PlayerIcons[5].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 7)
        {
            PlayerIcons[6].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 8)
        {
            PlayerIcons[7].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 9)
        {
            PlayerIcons[8].SetActive(true);
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        // For 0 and 10, only rend is turned back on, since this power-up never disabled
        // MainPlayer.
        if (PlayerIconAmount == 0)
        {
            rend.enabled = true;
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 10)
        {
            rend.enabled = true;
            BlockBreakSprites[0].SetActive(false);
            BlockBreakSprites[1].SetActive(false);
            BlockBreakSprites[2].SetActive(false);
            BlockBreakSprites[3].SetActive(false);
            BlockBreakSprites[4].SetActive(false);
        }
        Debug.Log("block breaker time done");

    }
    // upgrades

    public void Minimeupgrades()
    {
        // Caps the level at 5: at 5 or above, the call returns without saving. Each accepted call
        // adds one level and one second, so level 2 with 6 s becomes level 3 with 7 s, and both
        // values are saved.
        if (_minimeupgrade >= 5)

        {
            return;
        }
        _minimeupgrade++;
        MiniMeSec++;
        PlayerPrefs.SetFloat("MinimeupgradeSec", MiniMeSec);
        PlayerPrefs.SetFloat("Minimeupgradelevel", _minimeupgrade);
        Debug.Log("MiniMe Upgraded");
    }
    public void Bigmeupgrades()
    {
        // Same cap and the same one-level, one-second step as Minimeupgrades, saved under the
        // Bigme keys.
        if (_bigmeupgrade >= 5)

        {
            return;
        }
        _bigmeupgrade++;
        // The duration gains a whole second at every level, however high the level has risen.
        BigMeSec++;
        PlayerPrefs.SetFloat("BigmeupgradeSec", BigMeSec);
        PlayerPrefs.SetFloat("Bigmeupgradelevel", _bigmeupgrade);
        Debug.Log("BigMe Upgraded");
    }
    public void Gunmeupgrades()
    {
        if (_gunmeupgrade >= 5)

        {
            return;
        } 
        _gunmeupgrade++;
        GunOnSec++;
        // Only the upgrades to levels 4 and 5 shorten the firing gap, by 0.02 s each; for example,
        // FireRate 0.3 becomes 0.28 and then 0.26.
        if (_gunmeupgrade > 3)
        {
        FireRate -= .02f;
        PlayerPrefs.SetFloat("Firerate", FireRate);
            Debug.Log("fire rate increased");
        }
        PlayerPrefs.SetFloat("GunmeupgradeSec", GunOnSec);
        PlayerPrefs.SetFloat("Gunmeupgradelevel", _gunmeupgrade);
        Debug.Log("GunMe Upgraded");
    }
    public void Blockbreakupgrades()
    {
        if (_blockbreakupgrade >= 5)

        {
            return;
        }
        _blockbreakupgrade++;
        BlockBreackerSec++;
        // Levels above 3 only add a log message here; the duration still grows by one second per
        // level.
        if (_blockbreakupgrade > 3)
        {
            Debug.Log("blockbreaker range increased");
        }
        PlayerPrefs.SetFloat("BlockbreakupgradeSec", BlockBreackerSec);
        PlayerPrefs.SetFloat("Blockbreakupgradelevel", _blockbreakupgrade);
        Debug.Log("blockbreaker Upgraded");
    }

    // select main player

    public void MainPlayerActivate()
    {
        // 10 marks the default player, and the timer coroutines treat it like 0 by bringing back
        // rend and MainPlayer.
        PlayerIconAmount = 10;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        rend.enabled = true;
        MainPlayer.enabled = true;
        // Hides every entry of PlayerIcons, whatever its length, unlike the fixed nine-index
        // hiding in the power-up methods.
        foreach (GameObject icon in PlayerIcons) icon.SetActive(false);
        Debug.Log("imain player activate");
    }

    /// <summary>
    /// Refreshes the nine selection flags from PlayerPrefs, makes one Shop call based on the IconN
    /// values, then shows the first selected skin in order 1 to 9. It also hides the default look
    /// and saves that skin's number as ActivePlayer. With no flag set, all skins stay hidden and
    /// rend, MainPlayer and PlayerIconAmount are left as they were.
    /// </summary>
    public void ChangeIcon()
    {
        //for icon activation
        if (PlayerPrefs.HasKey("Icon1"))
        {
            // Only a stored value of exactly 1 counts as selected; 0 or any other int clears the
            // flag.
            _Icon1 = (PlayerPrefs.GetInt("Icon1") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon2"))
        {
            _Icon2 = (PlayerPrefs.GetInt("Icon2") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon3"))
        {
            _Icon3 = (PlayerPrefs.GetInt("Icon3") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon4"))
        {
            _Icon4 = (PlayerPrefs.GetInt("Icon4") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon5"))
        {
            _Icon5 = (PlayerPrefs.GetInt("Icon5") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon6"))
        {
            _Icon6 = (PlayerPrefs.GetInt("Icon6") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon7"))
        {
            _Icon7 = (PlayerPrefs.GetInt("Icon7") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon8"))
        {
            _Icon8 = (PlayerPrefs.GetInt("Icon8") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon9"))
        {
            _Icon9 = (PlayerPrefs.GetInt("Icon9") == 1) ? true : false;
        }
        PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
        PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
        PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
        PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
        PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
        PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
        PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
        PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
        PlayerPrefs.GetFloat("Icon9Purchase", Icon9);

        // Only the first IconN at or below 1, checked from Icon1 upward, triggers its Shop call;
        // for example, Icon1 = 2 and Icon2 = 0 calls only Icon2HasbeenBought.
        if (Icon1 <= 1)
        {
            _shopscript.Icon1HasbeenBought();
            Debug.Log("icon <= 1");
        }
        else if (Icon2 <= 1)
        {
            _shopscript.Icon2HasbeenBought();
            Debug.Log("icon <= 2");
        }
        else if (Icon3 <= 1)
        {
            _shopscript.Icon3HasbeenBought();
            Debug.Log("icon <= 3");
        }
        else if (Icon4 <= 1)
        {
            _shopscript.Icon4HasbeenBought();
            Debug.Log("icon <= 4");
        }
        else if (Icon5 <= 1)
        {
            _shopscript.Icon5HasbeenBought();
            Debug.Log("icon <= 5");
        }
        else if (Icon6 <= 1)
        {
            _shopscript.Icon6HasbeenBought();
            Debug.Log("icon <= 6");
        }
        else if (Icon7 <= 1)
        {
            _shopscript.Icon7HasbeenBought();
            Debug.Log("icon <= 7");
        }
        else if (Icon8 <= 1)
        {
            _shopscript.Icon8HasbeenBought();
            Debug.Log("icon <= 8");
        }
        else if (Icon9 <= 1)
        {
            _shopscript.Icon9HasbeenBought();
            Debug.Log("icon <= 9");
        }

        // Hiding every skin first ensures that at most one is visible after the chain below.
        foreach (GameObject icon in PlayerIcons) icon.SetActive(false);
        // Priority follows the number: if both _Icon2 and _Icon5 are true, skin 2 wins and
        // PlayerIconAmount becomes 2.
        if (_Icon1)
        {
            PlayerIcons[0].SetActive(true);
            rend.enabled = false;
            MainPlayer.enabled = false;
            PlayerIconAmount = 1;
            // Saving here means the next Start loads this skin number as ActivePlayer before
            // ChangeIcon applies the flags again.
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _shopscript.Icon1HasbeenBought();
            Debug.Log("icon 1 on");

        }
        else
           
 
                if (_Icon2)
                {
                    PlayerIcons[1].SetActive(true);
                    rend.enabled = false;
                    MainPlayer.enabled = false;
                    PlayerIconAmount = 2;
                    PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                    _shopscript.Icon2HasbeenBought();
                    Debug.Log("icon 2 on");

                }
                else
          

                    if (_Icon3)
                    {
                        PlayerIcons[2].SetActive(true);
                        rend.enabled = false;
                        MainPlayer.enabled = false;
                        PlayerIconAmount = 3;
                        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                        _shopscript.Icon3HasbeenBought();
                        Debug.Log("icon 3 on");

                    }
                    else

                        if (_Icon4)
                        {
                            PlayerIcons[3].SetActive(true);
                            rend.enabled = false;
                            MainPlayer.enabled = false;
                            PlayerIconAmount = 4;
                            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                            _shopscript.Icon4HasbeenBought();
                            Debug.Log("icon 4 on");

                        }
        else

                            if (_Icon5)
                            {
                                PlayerIcons[4].SetActive(true);
                                rend.enabled = false;
                                MainPlayer.enabled = false;
                                PlayerIconAmount = 5;
                                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                                _shopscript.Icon5HasbeenBought();
                                Debug.Log("icon 5 on");

                            }
                            else

                                if (_Icon6)
                                {
                                    PlayerIcons[5].SetActive(true);
                                    rend.enabled = false;
                                    MainPlayer.enabled = false;
                                    PlayerIconAmount = 6;
                                    PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                                    _shopscript.Icon6HasbeenBought();
                                    Debug.Log("icon 6 on");

                                }
                                else

                                    if (_Icon7)
                                    {
                                        PlayerIcons[6].SetActive(true);
                                        rend.enabled = false;
                                        MainPlayer.enabled = false;
                                        PlayerIconAmount = 7;
                                        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                                        _shopscript.Icon7HasbeenBought();
                                        Debug.Log("icon 7 on");

                                    }
                                    else

                                        if (_Icon8)
                                        {
                                            PlayerIcons[7].SetActive(true);
                                            rend.enabled = false;
                                            MainPlayer.enabled = false;
                                            PlayerIconAmount = 8;
                                            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                                            _shopscript.Icon8HasbeenBought();
                                            Debug.Log("icon 8 on");

                                        }
                                        else

                                            if (_Icon9)
                                            {
                                                PlayerIcons[8].SetActive(true);
                                                rend.enabled = false;
                                                MainPlayer.enabled = false;
                                                PlayerIconAmount = 9;
                                                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                                                _shopscript.Icon9HasbeenBought();
                                                Debug.Log("icon 9 on");

                                            }

    }
}
