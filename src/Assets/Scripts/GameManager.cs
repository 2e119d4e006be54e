/*
 * Runs one play session and its menus from a single MonoBehaviour. On Start it restores sound
 * settings, Lockets and upgrade counts from PlayerPrefs, then each frame refreshes the Lockets
 * label, advances the score and checks for a level-up. Score grows over time in UpdateScore once
 * TimeToPlay or StartGame sets Scorestart, and LevelUp raises DifficultyLevel past a moving
 * threshold, which in turn picks the score rate. EndGame and GameOver decide between offering the
 * life menu and ending the run; ending saves upgrades and the high score, reports to the Google
 * Play leaderboard, and plays a slow-motion pause before the restart menu. Two endless coroutines
 * toggle Life and AdsisReady on a fixed cycle, so the moment of death or restart decides whether a
 * life or an ad is offered.
 */
using GooglePlayGames;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.SocialPlatforms;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour {

	public AudioSource _BGMusic;
	/// <summary>
	/// Start, MuteSound and PlaySound index elements 0 through 6 directly, so the array needs at
	/// least seven AudioSources or those calls throw; AddLockets plays element 1 and
	/// UltimateAddLockets plays element 2.
	/// </summary>
	public AudioSource[] _SFX;
	public GameObject Mute;
	public GameObject Playsound;

	// Blockspawner 
	PlayerController playerController;
	Block _block;

	public GameObject _blockSpawner;
	public GameObject _PowerUpSpawner;
	public GameObject _LocketSpawner;

	public BlockSpawner _BlockSpawnerScript;
	public PowerUpSpawner _PowerUpSpawnerScript;
	

	// BLOCK MOVEMENT
	public float Slowness = 10f;

	/// <summary>
	/// DifficultyLevel picks the per-second score rate in UpdateScore and the bonus factor in
	/// AddScore, and LevelUp raises it by one at a time.
	/// </summary>
	[Space(10)]
	//DIFFICULTY
	public int DifficultyLevel = 1;
	/// <summary>
	/// LevelUp returns before doing anything once DifficultyLevel equals this value; because the
	/// level only ever rises by one, it does reach it exactly.
	/// </summary>
	public int MaxDifficultyLevel = 10;
	/// <summary>
	/// Score threshold for the next level. Each time score reaches it, LevelUp doubles it and
	/// subtracts a quarter of the doubled value using integer division: 10 becomes 20-5=15, then
	/// 30-7=23, then 46-11=35, so roughly ×1.5 per level.
	/// </summary>
	public int ScoreToNextLevel = 10;
    


	// scripts and Levels
	public Shop _shopscript;



	//SOUND
	public bool soundisOn = true;
	/// <summary>
	/// Update reconciles the two sound flags every frame: when soundisOn is true it clears
	/// SoundisOff first, so soundisOn wins if both are set; only SoundisOff alone turns the music
	/// icon to mute.
	/// </summary>
	public bool SoundisOff = true;
	

	//SFX
	public bool SFXisOn = true;
	public bool SFXisOff = true;

	// Score
	public bool loginSuccessful;


	/// <summary>
	/// RestartLevel waits RestartTime / Slowness scaled seconds while timeScale is 1/Slowness,
	/// which comes to about RestartTime real seconds. For example, Slowness 10 and RestartTime 2
	/// give a 0.2-second scaled wait, which is 2 real seconds.
	/// </summary>
	public float RestartTime;
	public float GameStartTime ;

	/// <summary>
	/// Per-second score rate that UpdateScore uses instead of the level-based rates while
	/// scoreMultplier is true.
	/// </summary>
	public float ScoreMultiplierValue;
	/// <summary>
	/// Seconds, in scaled time, that TurnOffBlockBreacker waits before clearing BlockBreaker.
	/// </summary>
	public float BlockBreakerTime;


	

	private float scoreMultplierinfo;
	/// <summary>
	/// BlockHitInfoAmount and the counters after it track how often each info-screen method has
	/// run. A screen opens only when its counter is at most 1, so only on the first call during
	/// this object's lifetime, because the counters are not saved.
	/// </summary>
	private float BlockHitInfoAmount;
	private float LocketInfoAmount;
	private float MiniMeinfo;
	private float BigMeinfo;
	private float GunMeinfo;
	private float BlockBreakerinfo;


	[Space(10f)]
	//Points
	public float score;
	/// <summary>
	/// Lockets is persisted under the key "Lockets"; every method here that changes it writes the
	/// key at once, and AddRewardLockets does so only when the stored value is lower.
	/// </summary>
	public float Lockets;

	/// <summary>
	/// Upgrade counts start at 1, Start overwrites them from the "...UpgradesSave" keys, and the
	/// *UPgradessave methods stop saving once a count reaches 5.
	/// </summary>
	public float MiniMeupgrades = 1;
	public float BigMeupgrades = 1;
	public float GunMeupgrades = 1;
    public float BlockBreakupgrades = 1;

	[Space(10f)]
	//TextOBJECTS
	public Text ScoreText;
	public Text LocketText;
	public Text LevelUpText;
	public Text BlockHitText;
	public Text HighScoreText;
	public Text MenuHighText;
	public Text MenuGwapText;








	[Space(10)]
	//ABILITY UPGRADES
	public float MiniMeLevel;
	public float BigMeLevel;
	public float GunMeLevel;
	public float BlockBreakerLevel;
	/// <summary>
	/// LevelUp shows ScoremultiplierLine once DifficultyLevel reaches this value.
	/// </summary>
	public float ScoreMultiplierLevel;

	[Space(10)]
	//MENUS 
	public GameObject PauseMenu;
	public GameObject RestartMenu;
	public GameObject StartMenu;
	public GameObject SoundMenu;
	public GameObject ShopMenu;
	public GameObject PauseButton;
	public GameObject Upgrademenuscreen;
	public GameObject IconsMenuScreen;
	public GameObject IAPMenu;

	[Space(10)]
	//INFO
	public GameObject PowerUpinfo;
	public GameObject PowerUpinfo2;
	public GameObject PowerUpinfo3;
	public GameObject ScoreMultiplierinfo;
	public GameObject ScoremultiplierLine;
	public GameObject Locketinfo;
	public GameObject GameCountdown;
	public GameObject GameControlsinfo;
	public GameObject BlockHitInfo;
	public GameObject MiniMeInfo;
	public GameObject BigMeInfo;
	public GameObject GunMeInfo;
	public GameObject BlockBreakerInfo;
	public GameObject LifeMenu;

	[Space(10)]

	public GameObject StartColliders;
	public GameObject DragVector;

    

	//Game and Menus
	[Space(10)]
	public bool gameOver;
	public bool Playgame;
	public bool MuteFX;
	public bool Mutesound;
	/// <summary>
	/// The shop handlers read mainMenu to decide whether to restart the scene and which screen to
	/// return to.
	/// </summary>
	public bool mainMenu;
	/// <summary>
	/// Set by ShowRestartMenu. ShowStartMenu, HideStartMenu, ShowShopMenu, ShowShopMenuMainMenu and
	/// HideShopMenu check it before the other flags, so after a run ends they route back to the
	/// restart menu.
	/// </summary>
	public bool Restartmenu;
	/// <summary>
	/// Set by ShowPauseMenu; when it is set and Restartmenu is not, ShowStartMenu reloads the scene
	/// instead of opening the start menu.
	/// </summary>
	public bool Pausemenu;
	public bool OneTimeStartMenu;
	/// <summary>
	/// While true, UpdateScore uses ScoreMultiplierValue and skips the level-based rates.
	/// </summary>
	public bool scoreMultplier;
	/// <summary>
	/// While true, EndGame and GameOver return at once, so a death has no effect.
	/// </summary>
	public bool BlockBreaker;
	/// <summary>
	/// UpdateScore adds nothing until TimeToPlay or StartGame sets this, so score does not grow on
	/// the pre-game screen.
	/// </summary>
	bool Scorestart;

	//GooglePlayServices
	public bool IsConnectedToGoogleServices;


	/// <summary>
	/// _ExtraLife counts the extra lives used in this scene load; Start resets it to 0, and EndGame
	/// offers the life menu only while it is below 1.
	/// </summary>
	[Space(10)]
	//life
	public float _ExtraLife;

	/// <summary>
	/// True for 4 scaled seconds after ExtraLife; EndGame ignores deaths during that time.
	/// </summary>
	public bool NewLife;
	/// <summary>
	/// Toggled by LifeOnLifeOff; EndGame offers the life menu, and GameOver freezes without ending,
	/// only while it is true.
	/// </summary>
	public bool Life;
	/// <summary>
	/// Set by LifehisBought so that ExtraLife charges 25 Lockets. It is cleared after charging, and
	/// ExtraLifeAd clears it so an ad-granted life costs nothing.
	/// </summary>
	public bool LifeBought;

	/// <summary>
	/// Toggled by ShowAdsInTime; ShowAd and RestartGame show an interstitial ad before reloading
	/// only while it is true.
	/// </summary>
	public bool AdsisReady;




    // local user
    string leaderboardID = "HighScore";
    
    

	/// <summary>
	/// Start runs in a fixed order: Google sign-in, first sound pass, saved counts, scene lookups,
	/// GameGo, a second pass that applies saved volumes and flags, then the background coroutines
	/// and scene-specific setup.
	/// </summary>
	void Start()
	{

		#region Google
		//google svevices 
		GooglePlayGames.PlayGamesPlatform.Activate();
		Debug.Log("Activate google play");
		// authenticate user:
		Social.localUser.Authenticate((bool success) =>
		{
			// Authentication answers through this callback, so IsConnectedToGoogleServices stays
			// false until the platform responds.
			IsConnectedToGoogleServices = success;
		});
		#endregion
		#region Music ON OFF


		//Music on off
		_BGMusic.volume = PlayerPrefs.GetFloat("musicVolume", _BGMusic.volume);





		PlayerPrefs.GetFloat("SFXVolume", _SFX[0].volume + _SFX[1].volume + _SFX[2].volume + _SFX[3].volume + _SFX[4].volume + _SFX[5].volume + _SFX[6].volume);

		PlayerPrefs.GetInt("soundon", soundisOn ? 1 : 0);
		// Only an exact volume of 0 or 1 changes the icons and flags here; any other value leaves
		// them for Update to set from soundisOn and SoundisOff.
		if (_BGMusic.volume == 0)
		{
			Playsound.SetActive(false);
			Mute.SetActive(true);
			soundisOn = false;
		}

		if (_BGMusic.volume == 1)
		{
			Playsound.SetActive(true);
			Mute.SetActive(false);
			SoundisOff = false;
		}
		// Music starts playing here either way; the second pass below pauses it again if the saved
		// "soundon" flag is off.
		_BGMusic.Play();
		#endregion
		#region save scores points and upgrades
		//save score points

		ScoreText.text = "" + (int)PlayerPrefs.GetFloat("HIGHSCORE", score);
		// The stored Lockets value is read twice, once for the label and once into the field, and
		// the field's current value is the default when the key is absent.
		LocketText.text = "" + PlayerPrefs.GetFloat("Lockets", Lockets);
		Lockets = PlayerPrefs.GetFloat("Lockets", Lockets);

		// Each upgrade count falls back to its current field value, 1 unless set in the inspector,
		// when no save exists.
		MiniMeupgrades = PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);
		BigMeupgrades = PlayerPrefs.GetFloat("BigMeUpgradesSave", BigMeupgrades);
		GunMeupgrades = PlayerPrefs.GetFloat("GunMeUpgradesSave", GunMeupgrades);
		BlockBreakupgrades = PlayerPrefs.GetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
		#endregion
		#region FIND GAME OBJECTS
		//find game object
		_shopscript = GameObject.Find("Shop").GetComponent<Shop>();
		// Find the Block component in the scene is working
		_block = FindObjectOfType<Block>();
		//playercontroller 
		GameObject gameobject = GameObject.FindWithTag("Player");

		// A missing object tagged Player is tolerated here and only logged; playerController stays
		// null.
		if (gameobject != null)
		{
			playerController = gameobject.GetComponent<PlayerController>();
		}

		if (playerController == null)
		{
			Debug.Log("Cannot find 'player Controller' script");
		}
		#endregion
		#region start game
		//start game
		GameGo();
		#endregion
		#region asign loads

		// Second pass: volumes saved by MuteSound, PlaySound, RestartGame or FromGametoMenu
		// override the inspector values.
		if (PlayerPrefs.HasKey("musicVolume"))
		{
			_BGMusic.volume = PlayerPrefs.GetFloat("musicVolume", _BGMusic.volume);
		}

		if (PlayerPrefs.HasKey("SFXVolume")) 
		{
			// There is only one "SFXVolume" key, so all seven effects receive the same stored
			// value.
			_SFX[0].volume = PlayerPrefs.GetFloat("SFXVolume", _SFX[0].volume);
			_SFX[1].volume = PlayerPrefs.GetFloat("SFXVolume", _SFX[1].volume);
			_SFX[2].volume = PlayerPrefs.GetFloat("SFXVolume", _SFX[2].volume);
			_SFX[3].volume = PlayerPrefs.GetFloat("SFXVolume", _SFX[3].volume);
			_SFX[4].volume = PlayerPrefs.GetFloat("SFXVolume", _SFX[4].volume);
			_SFX[5].volume = PlayerPrefs.GetFloat("SFXVolume", _SFX[5].volume);
			_SFX[6].volume = PlayerPrefs.GetFloat("SFXVolume", _SFX[6].volume);

		}
		if (PlayerPrefs.HasKey("soundon"))
		{
			soundisOn = PlayerPrefs.GetInt("soundon") == 1 ? true : false;
		}
		// Writing the flag back ensures the "soundon" key exists after the first run; Save flushes
		// PlayerPrefs to disk.
		PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);

		PlayerPrefs.Save();

		if (soundisOn)
		{
			_BGMusic.Play();
			Debug.Log("sound on play");
		}

		if (!soundisOn)
		{
			_BGMusic.Pause();
			Debug.Log("sound not on play");
		}

		if (PlayerPrefs.HasKey("SFXon"))
		{
			SFXisOn = PlayerPrefs.GetInt("SFXon") == 1 ? true : false;
		}

		PlayerPrefs.SetInt("SFXon", SFXisOn ? 1 : 0);

		PlayerPrefs.Save();
		


		
		#endregion

		
		// Both coroutines loop forever for as long as this object is alive.
		StartCoroutine(LifeOnLifeOff());
		StartCoroutine(ShowAdsInTime());
		_ExtraLife = 0;

		StartCoroutine(ClearGarbage());

		// In the "Menu" scene setup ends here. In any other scene the start colliders and drag
		// vector are shown and all three spawners stay off until TimeToPlay or StartGame enables
		// them.
		if (SceneManager.GetActiveScene().name == "Menu")
		{ return; }
		else
		{ 
		StartColliders.SetActive(true);
		DragVector.SetActive(true);
		_blockSpawner.SetActive(false);
		_PowerUpSpawner.SetActive(false);
		_LocketSpawner.SetActive(false);
		}

	}



	void Update()
	{



        // These calls run every frame in this order, so LevelUp already sees the score added in
        // the same frame.
        UpdateLockets();
        UpdateScore();
        LevelUp();


		#region Sound
		

		if (soundisOn)
		{
			Playsound.SetActive(true);
			Mute.SetActive(false);
			SoundisOff = false;
		}

		if (SoundisOff)
		{
			Playsound.SetActive(false);
			Mute.SetActive(true);
			soundisOn = false;
		}
		#endregion

		if (SceneManager.GetActiveScene().name =="Menu") 
		{
			// In the Menu scene both labels read PlayerPrefs every frame rather than the fields,
			// so they show saved values.
			MenuGwapText.text = "" + PlayerPrefs.GetFloat("Lockets", Lockets);
			MenuHighText.text = "HIGH : " + (int)PlayerPrefs.GetFloat("HIGHSCORE", score);

			

            
		} 

	}

    

    /// <summary>
    /// Returns the flag as it stands now. A new sign-in attempt reports through its callback later,
    /// so a call made while signed out returns false even if that sign-in then succeeds.
    /// </summary>
    public bool ConnectToGoogleServices()
    {
        if (!IsConnectedToGoogleServices)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                IsConnectedToGoogleServices = success;
            });

        }

        return IsConnectedToGoogleServices;

    }

	/// <summary>
	/// Runs once, 10 seconds after Start, and forces a collection only if the frame count at that
	/// moment is a multiple of 5.
	/// </summary>
	IEnumerator ClearGarbage()
	{
		yield return new WaitForSeconds(10f);
		Debug.Log("checking garbage");
		if (Time.frameCount % 5 == 0)
		{
			System.GC.Collect();
			Debug.Log("garbage going going gone");
		}

	}



	/// <summary>
    /// Show leaderboard with Google Support
    /// </summary>
    public void ShowGooglePlayLeaderBoard()
    {
        Social.ShowLeaderboardUI();
        Debug.Log("googleleaderboard");
    }
	/// <summary>
	/// google posting,
	/// </summary>
    public void PostScoreToGooglePlay(int score)
    {
        // Reports only after the game is over and when the saved high score, truncated, is not
        // above score. EndGame saves the high score before calling this, so a new best passes.
        if (gameOver)
        {
			if ((int)PlayerPrefs.GetFloat("HIGHSCORE") > score)
			{
				return;
			}
			else
			{
				Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool success) =>
						{ });
			}

        }
    }

	/// <summary>
	/// When signed in, this reports only after the game is over and when the stored high score is
	/// at least score, which holds after EndGame's save. When not signed in, it authenticates and
	/// reports on success without checking gameOver, and that path is the only one that sets
	/// loginSuccessful.
	/// </summary>
	public void PostScoreOnLeaderBoard(int score)
	{
		if (loginSuccessful)
		{
			if (gameOver && PlayerPrefs.GetFloat("HIGHSCORE") >= score)
			{
				Social.ReportScore(score, leaderboardID, (bool success) =>
				{
					if (success)
						Debug.Log("Successfully uploaded");
				});
			}

		}
        else
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    loginSuccessful = true;
                    Social.ReportScore(score, leaderboardID, (bool successful) => { });
                }
                else
                {
                    Debug.Log("unsuccessful");
                }
            });
        }
	}

    private void ProcessAuthentication(bool success)
    {
        if (success)
        {
            // Here we can make any calls to the social platform that we want.  
            Debug.Log("Authenticated, checking achievements");
        }
        else
        {
            // If we hit this, then authentication failed and we should notify the user they are not signed in.  
            Debug.Log("Failed to authenticate");
        }
    }
	public void showleaderboard()
	{
		//This method shows the leaderboard. After you have processed the score and set it with Social.ReportScore, we can call upon the leaderboard UI and have it display our scores.

		Social.ShowLeaderboardUI();
	}


	
	/// <summary>
	/// Called from Start and PlayGame; it undoes any earlier pause by setting timeScale back to 1.
	/// </summary>
	public void GameGo()
	{

		Time.timeScale = 1.0f;
		PauseButton.SetActive(true);
        

        Debug.Log(" GameGo");
        




	}

	/// <summary>
	/// Checks run in order. BlockBreaker, then the NewLife grace period, make the death count for
	/// nothing. Next, if no extra life has been used and the Life cycle is in its on phase, play
	/// freezes and the life menu opens. Otherwise the run ends. For example, a first death while
	/// Life is false ends the run at once.
	/// </summary>
	public void EndGame()
	{
		Debug.Log("death play sound");
		if (BlockBreaker)
		{
			return;
		}

        if (NewLife)
        {
            return;
        }


        if (_ExtraLife < 1 && Life)
        {
            Time.timeScale = 0;

            LifeMenu.SetActive(true);
            

        }

        else
        {

            gameOver = true;

            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
			PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
			PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
			PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
			_shopscript.SaveshopPrefs();


			if (gameOver)
			{
				// The high score is written only when beaten; UpdateScore may already have raised
				// it during play.
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
					Debug.Log(" Save score");
				}

                



				PostScoreOnLeaderBoard((int)score);
				PostScoreToGooglePlay((int)score);


				// The restart menu comes from RestartLevel after the slow-motion pause, not
				// immediately.
				StartCoroutine(RestartLevel());









				Debug.Log(" Game ended");
			}
		}
	}

    /// <summary>
    /// Waits GameStartTime scaled seconds, then does what TimeToPlay does.
    /// </summary>
    IEnumerator StartGame()
	{
		yield return new WaitForSeconds(GameStartTime);
		GameControlsinfo.SetActive(false);
		ScoreText.text = "Score:0";
		Scorestart = true;
		_blockSpawner.SetActive(true);
		_PowerUpSpawner.SetActive(true);
		_LocketSpawner.SetActive(true);
		GameCountdown.SetActive(false);
		LevelUpText.text = "1/30";
		Scorestart = true;

		Debug.Log(" Spawnstart");
	}

	/// <summary>
	/// Turns on scoring and all three spawners and resets the labels; DifficultyLevel itself is not
	/// reset here.
	/// </summary>
	public void TimeToPlay()
	{
		GameControlsinfo.SetActive(false);
		ScoreText.text = "Score:0";
		Scorestart = true;
		_blockSpawner.SetActive(true);
		_PowerUpSpawner.SetActive(true);
		_LocketSpawner.SetActive(true);
		GameCountdown.SetActive(false);
		LevelUpText.text = "1/30";
		Scorestart = true;

		Debug.Log(" Spawnstart");
	}

	/// <summary>
	/// fixedDeltaTime is divided by the same factor so physics keeps stepping at the same real-time
	/// rate in slow motion, and multiplying it back afterwards restores the original step. Upgrades
	/// are saved again before ShowRestartMenu freezes time.
	/// </summary>
	IEnumerator RestartLevel()
	{
		Time.timeScale = 1f / Slowness;
		Time.fixedDeltaTime /= Slowness;
		yield return new WaitForSeconds(RestartTime / Slowness);
		Time.timeScale = 1f;
		Time.fixedDeltaTime *= Slowness;
		PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
		PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
		PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
		PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
		_shopscript.SaveshopPrefs();
		ShowRestartMenu();

		

	}

	/// <summary>
	/// Slow motion lasts about 2 real seconds. Then the life menu opens, and 6 scaled seconds later
	/// the restart menu appears; that wait stalls while timeScale is 0.
	/// </summary>
	IEnumerator ShowExtraLife()
	{
		Time.timeScale = 1f / Slowness;
		Time.fixedDeltaTime /= Slowness;
		yield return new WaitForSeconds(2 / Slowness);
		Time.timeScale = 1f;
		Time.fixedDeltaTime *= Slowness;
		PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
		PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
		PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
		PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
		LifeMenu.SetActive(true);
		yield return new WaitForSeconds(6f);
		ShowRestartMenu();

	}




    /// <summary>
    /// Level function
    /// </summary>
	public void LevelUp()
	{
		// At the maximum level this returns before anything else, so the multiplier line keeps
		// whatever state it had.
		if (DifficultyLevel == MaxDifficultyLevel)
			return;
		// If ScoreMultiplierLevel is below 3, both branches run in the same frame and the line
		// ends up shown.
		if (DifficultyLevel < 3)
		{
			ScoremultiplierLine.SetActive(false);
			Debug.Log("score multiplier off");
		}

		//SCORE MULTIPLIER APPEARS
		if (DifficultyLevel >= ScoreMultiplierLevel)
			ScoremultiplierLine.SetActive(true);

		// At most one level is gained per call; if score has passed several thresholds, the
		// following frames catch up.
		if (score >= ScoreToNextLevel)
		{
			ScoreToNextLevel *= 2;
			ScoreToNextLevel -= ScoreToNextLevel / 4;
			DifficultyLevel++;
			LevelUpText.text = DifficultyLevel + "/30";
		}
	}

	/// <summary>
	/// The base value is always added once, and higher levels add an extra amount on top. With a
	/// value of 10: levels up to 5 give 10, 6–9 give 20, 10–15 give 10+14=24, 16–20 give 26, 21–25
	/// give 28, and 26 or higher give 30. Each UpdateScore call also refreshes the label and adds
	/// one frame's time-based score when Scorestart is set.
	/// </summary>
	public void AddScore(int newScoreValue)
    {
        if (gameOver)
        {
           return;
        }

        score += newScoreValue;
        Debug.Log("Added to score");



		//add score with multiplier.
		if (DifficultyLevel <= 5)

		{

			Debug.Log("level under 5");
			UpdateScore();
			return;
		}
		else if (DifficultyLevel <= 9)

		{
			score += newScoreValue;
			Debug.Log("score multiplier <9");
			UpdateScore();
		}
		else if (DifficultyLevel <= 15)
		{
			score += newScoreValue * 1.4f;
			Debug.Log("score multiplier <15");
			UpdateScore();
			return;

		}
		else if (DifficultyLevel <= 20)
		{


			score += newScoreValue * 1.6f;
			Debug.Log("score multiplier <20");
			UpdateScore();

		}
		else if (DifficultyLevel <= 25)
		{
			score += newScoreValue * 1.8f;
			Debug.Log("score multiplier 21-30");
			UpdateScore();

		}
		else if (DifficultyLevel >= 26)
		{


			score += newScoreValue * 2f;
			Debug.Log("score multiplier 26+");

			UpdateScore();


		}

		UpdateScore();
	}

	public void ScoreMultplierOn()
    {
        scoreMultplierinfo++;
        if (scoreMultplierinfo <= 1)
        {
            
        }
        scoreMultplier = true;
        Debug.Log("lscoreMultplier = true");
    }

    public void ScoreMultplierOff()
    {
        scoreMultplier = false;
        Debug.Log("lscoreMultplier = false");
    }

    /// <summary>
    /// Plays effect 1, adds one Locket, refreshes the label and persists the count.
    /// </summary>
    public void AddLockets()
    {
       
		_SFX[1].Play();
		Debug.Log("gwap play sound");
		Lockets++;

        UpdateLockets();
        Debug.Log("Lockets updated");




        PlayerPrefs.SetFloat("Lockets", Lockets);
    }

	/// <summary>
	/// Subtracts newLocketValue from Lockets and persists the result; a negative argument adds
	/// instead.
	/// </summary>
	public void Addlockets(int newLocketValue)
	{
		Lockets -= newLocketValue;

		PlayerPrefs.SetFloat("Lockets", Lockets);
	}

    public void UltimateAddLockets()
    {
		_SFX[2].Play(); 
		Debug.Log("ultimategwap play sound");
		Lockets += 50;

		UpdateLockets();
		Debug.Log("Lockets + 50");
		PlayerPrefs.SetFloat("Lockets", Lockets);
	}

	/// <summary>
	/// Adds 10 and persists only when the stored value is lower than the new total.
	/// </summary>
	public void AddRewardLockets()
    {
        Lockets += 10;
        UpdateLockets();
        Debug.Log("lockets updated");
        if(PlayerPrefs.GetFloat("Lockets") < Lockets)
        {
            PlayerPrefs.SetFloat("Lockets", Lockets);
        }
	}

	public void MinimeUPgradessave()
	{
		
		_shopscript.UpdateShopMEnu();

		PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);

		if (MiniMeupgrades >= 5)
		{
			return;
		}

		Debug.Log("minimeupgrades add 1 and save float");
		
		
	
		

	}
	/// <summary>
	/// Refreshes the shop menu, then persists the current count only while it is below 5; the count
	/// itself is not changed here.
	/// </summary>
	public void BigmeUPgradessave()
	{
		_shopscript.UpdateShopMEnu();
			if (BigMeupgrades >= 5)
		{
			return;
		}

		PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
		Debug.Log("Bigmeupgrades add 1 and save float"); 
		
		

	}
	public void GunmeUPgradessave()
	{
		_shopscript.UpdateShopMEnu();
		if (GunMeupgrades >=5)
		{
			return;
		}
		PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
		Debug.Log("Gunmeupgrades add 1 and save float");
		
		

	}
	public void BlockBreakUPgradessave()
	{
		_shopscript.UpdateShopMEnu();
		if (BlockBreakupgrades >= 5)
		{
			return;
		}
		PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
		Debug.Log("BlockBreakupgrades add 1 and save float");
		
		
	
		

	}

	/// <summary>
	/// Per-second rates by branch: the multiplier uses ScoreMultiplierValue, levels up to 9 use
	/// 1.5, up to 14 use 1.9, up to 19 use 2, up to 24 use 2.5, up to 30 use 7, and above 30 falls
	/// through to 1.5. Multiplying by Time.deltaTime makes the rate independent of frame rate, so
	/// at level 12 score rises about 1.9 per second, and it adds nothing while timeScale is 0.
	/// </summary>
	void UpdateScore()
	{
		if (Scorestart)
		{
			if (scoreMultplier)
			{
				score += Time.deltaTime * ScoreMultiplierValue;
				ScoreText.text = "" + (int)score;
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
				}
				Debug.Log("score multiplier Line Active");
				return;
			}
			else if (DifficultyLevel <= 5)
			{
				score += Time.deltaTime * 1.5f;
				ScoreText.text = "" + (int)score;
				Debug.Log("score multiplier 1-5");
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
				}
				
			}
			else if (DifficultyLevel <= 9)
			{  score += Time.deltaTime * 1.5f;
				ScoreText.text = "" + (int)score;
				Debug.Log("less than level10");
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
				}

			}
			else if (DifficultyLevel <= 14)
			{
				score += Time.deltaTime * 1.9f;
				ScoreText.text = "" + (int)score;
				Debug.Log("score multiplier 11-20");
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
				}
			}
			else if (DifficultyLevel <= 19)
			{
				score += Time.deltaTime * 2f;
				ScoreText.text = "" + (int)score;
				Debug.Log("score multiplier 21-30");
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
				}
			}

			else if (DifficultyLevel <= 24)
			{
				score += Time.deltaTime * 2.5f;
				ScoreText.text = "" + (int)score;
				Debug.Log("score multiplier 21-30");
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
				}
			}

			else if (DifficultyLevel <= 30)
			{
				score += Time.deltaTime * 7f;
				ScoreText.text = "" + (int)score;
				Debug.Log("score multiplier 21-30");
				if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
				{
					PlayerPrefs.SetFloat("HIGHSCORE", score);
				}
				return;
			}

			// Reached only for levels above 30, since every lower level matches a branch above.
			score += Time.deltaTime * 1.5f;
			ScoreText.text = "" + (int)score;
			if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
			{
				PlayerPrefs.SetFloat("HIGHSCORE", score);
			}


		}
	}
	/// <summary>
	/// The float count is shown as plain text.
	/// </summary>
	void UpdateLockets()
	{
		LocketText.text = "" + Lockets;
	}
    public void BlockBreakerActivate()
    {
        BlockBreaker = true;
        Debug.Log("Game Controller block breaker ativate");
    }

	public void BlockBreakerDeactivate()
	{
		BlockBreaker = false;
		Debug.Log("Game Controller block breaker");
	}

	IEnumerator TurnOffBlockBreacker()
	{
		yield return new WaitForSeconds(BlockBreakerTime);
		BlockBreaker = false;

	}





	//LIFE

	public void ExtraLife()
	{
        // Resumes play, counts the life and starts the 4-second NewLife grace period; 25 Lockets
        // are charged only when LifeBought was set by LifehisBought.
        LifeMenu.SetActive(false);
        GameCountdown.SetActive(true);
		Time.timeScale =1f;
		_ExtraLife++;
				StartCoroutine(NewLifeTime());



		if (LifeBought)
		{
			Lockets -= 25;
			PlayerPrefs.SetFloat("Lockets", Lockets);
			LifeBought = false;
			Debug.Log("life is bought - 25");

		}
        return;
	}

	public void LifehisBought()
	{
		// With 25 or more Lockets the life is bought at once; otherwise the purchase menu opens
		// instead.
		if (Lockets >= 25f)
		{
			LifeBought = true;
			ExtraLife();
		}

		else if (Lockets < 25f)

		{
			IAPMenu.SetActive(true);

		}


	}

	/// <summary>
	/// The 4 seconds are scaled time, so the grace period stops counting while the game is paused.
	/// </summary>
	IEnumerator NewLifeTime()
	{
		NewLife = true;
		yield return new WaitForSeconds(4f);
		NewLife = false;
	}

	/// <summary>
	/// The life is granted only later, when HandleShowResult receives Finished; if no rewarded ad
	/// is ready, nothing happens.
	/// </summary>
	public void ExtraLifeAd()
	{
		ShowRewardedAd();
		LifeBought = false;
		Debug.Log("show reward add for life");


	}



	/// <summary>
	/// After 1 second, Life is true for 2 seconds and false for 1 second, repeating. The waits use
	/// scaled time, so the cycle halts while timeScale is 0.
	/// </summary>
	IEnumerator LifeOnLifeOff()
	{
		yield return new WaitForSeconds(1.0f);

		while (true)
		{
			Life = true;
			Debug.Log("life is false");
			yield return new WaitForSeconds(2.0f);


			Life = false;
			Debug.Log("life is true");
			yield return new WaitForSeconds(1.0f);


		}
	}


	

	#region Advertisments
	/// <summary>
	/// The current scene reloads either way; the ad is shown first only when AdsisReady is true.
	/// </summary>
	public void ShowAd()
	{

		if (AdsisReady)
		{
			Advertisement.Show();
			SceneManager.LoadScene(SceneManager.GetActiveScene().name);
		}
		if (!AdsisReady)
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().name);
			return;
		}

	}
	//Reward ads
	public void ShowRewardedAd()
	{
		// Returns silently when the "rewardedVideo" placement is not ready.
		if (Advertisement.IsReady("rewardedVideo"))
		{

			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	/// <summary>
	/// Only a fully watched ad grants the extra life; a skipped or failed ad just logs.
	/// </summary>
	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				Debug.Log("The ad was successfully shown.");
				ExtraLife();
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
		}
	}

	public void ShowRewardedcoinsAd2()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult2 };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	/// <summary>
	/// A fully watched ad adds 15 Lockets through AddRewardCoins.
	/// </summary>
	void HandleShowResult2(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				Debug.Log("The ad was successfully shown.");
				AddRewardCoins();
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
		}
	}



	public void AddRewardCoins()
	{

		Lockets += 15;

		PlayerPrefs.SetFloat("Lockets", Lockets);



	}
	#endregion


	/// <summary>
	/// Unlike EndGame, this freezes time without setting gameOver while Life is true; otherwise it
	/// ends the run and saves the high score, but opens no menu.
	/// </summary>
	public void GameOver()
	{
		if (BlockBreaker)
		{
			return;
		}
        if (Life)
        {
            Time.timeScale = 0;
            return;
        }
		gameOver = true;
		Debug.Log("isdead");
		Time.timeScale = 0;
		if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
        {
			PlayerPrefs.SetFloat("HIGHSCORE", score);
		}
	}



	/// <summary>
	/// Each purchase method adds a fixed number of Lockets and persists the total at once.
	/// </summary>
	public void Purchase40()
	{
		Lockets += 40f;
		PlayerPrefs.SetFloat("Lockets", Lockets);
		Debug.Log("purchase40");

	}

	public void Purchase100()
	{
		Lockets += 100f;
		PlayerPrefs.SetFloat("Lockets", Lockets);
		Debug.Log("purchase100");

	}

	public void Purchase250()
	{
		Lockets += 250f;
		PlayerPrefs.SetFloat("Lockets", Lockets);
		Debug.Log("purchase250");

	}



	public void CloseIAp()
	{
		IAPMenu.SetActive(false);
	}

	public void ShowIAP()
	{
		IAPMenu.SetActive(true);

	}








	/// <summary>
	/// LoadScene takes effect at the next frame, so the lines after it still act on objects in the
	/// current scene.
	/// </summary>
	public void PlayGame()
	{
		SceneManager.LoadScene("Level1", LoadSceneMode.Single);
		StartMenu.SetActive(false);
		Time.timeScale = 1;
		GameGo();



	}

	/// <summary>
	/// Freezes play, shows the pause menu and sets Pausemenu, which later changes what
	/// ShowStartMenu does.
	/// </summary>
	public void ShowPauseMenu()
	{
		Pausemenu = true;
		_shopscript.enabled = false;
		Time.timeScale = 0;
		PauseMenu.SetActive(true);
		_shopscript.enabled = false;
		Debug.Log("shopscript on and off");
	}

	public void HidePauseMenu()
	{
		Time.timeScale = 1;
		PauseMenu.SetActive(false);
	}
   /// <summary>
   /// After 1 second, AdsisReady is false for 2 seconds and true for 1 second, repeating.
   /// </summary>
   IEnumerator ShowAdsInTime()
	{
		yield return new WaitForSeconds(1.0f);

		while (true)
		{
			AdsisReady = false;
			Debug.Log("Ads ready");
			yield return new WaitForSeconds(2.0f);

			AdsisReady = true;
			Debug.Log("Ads not ready");
			yield return new WaitForSeconds(1.0f);
		}
	}

	/// <summary>
	/// Music volume and the sound flag are saved before the reload either way. timeScale is global,
	/// so the 0 set here carries into the reloaded scene until its Start calls GameGo.
	/// </summary>
	public void RestartGame()
	{

		if (AdsisReady)
		{
			Advertisement.Show();

			Time.timeScale = 0;
			PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);
			PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);
			Debug.Log("save start menu");
			SceneManager.LoadScene(SceneManager.GetActiveScene().name);
		}
		if (!AdsisReady)
		{
			PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);
			PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);
			Debug.Log("save start menu");


			SceneManager.LoadScene(SceneManager.GetActiveScene().name);
		}



	}

	/// <summary>
	/// Persists upgrades, sound settings and shop state before loading the Menu scene.
	/// </summary>
	public void FromGametoMenu()
	{
		PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
		PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
		PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
		PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
		PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);
		PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);
		_shopscript.SaveshopPrefs();

		MainMenu();
	}


	void MainMenu()
	{

		SceneManager.LoadScene("Menu", LoadSceneMode.Single);

	}
	#region menuscreens
	/// <summary>
	/// Freezes time and sets Restartmenu, so the menu handlers below route back to the restart
	/// screen.
	/// </summary>
	public void ShowRestartMenu()
	{
		Time.timeScale = 0;
		RestartMenu.SetActive(true);
		Restartmenu = true;


	}


	/// <summary>
	/// Priority is Restartmenu, then Pausemenu, which reloads the scene, then the plain case, which
	/// freezes time and swaps the pause menu for the start menu.
	/// </summary>
	public void ShowStartMenu()
	{
		if (Restartmenu)
		{
			StartMenu.SetActive(true);
			RestartMenu.SetActive(false);
			mainMenu = false;
		}
		else if (Pausemenu)
		{
			RestartGame();


		}
		else { Time.timeScale = 0; StartMenu.SetActive(true); PauseMenu.SetActive(false); }


	}

	public void HideStartMenu()
	{

			Time.timeScale = 1;
			StartMenu.SetActive(false);
		

		if (Restartmenu)
		{
			StartMenu.SetActive(false);
			RestartMenu.SetActive(true);
			mainMenu = false;

		}
	}

	/// <summary>
	/// If mainMenu is already set, the scene reloads instead of opening the upgrade screen.
	/// </summary>
	public void ShowShopMenu()
	{
		if (mainMenu)
		{
			RestartGame();
		}
		else if (Restartmenu)
		{
			Upgrademenuscreen.SetActive(true);
			mainMenu = true;

		}
		else { Upgrademenuscreen.SetActive(true); }
	}

	public void ShowShopMenuMainMenu()
	{
		mainMenu = true;
		StartMenu.SetActive(false);
		ShopMenu.SetActive(true);

		if (Restartmenu)
		{
			ShopMenu.SetActive(true);
			RestartMenu.SetActive(false);
			mainMenu = false;

		}


	}
	/// <summary>
	/// Returns to the restart menu, then the start menu, then the pause menu, in that order of
	/// flags; each earlier branch returns so only one target is shown.
	/// </summary>
	public void HideShopMenu()
	{
		if (Restartmenu)
		{
			ShopMenu.SetActive(false);
			RestartMenu.SetActive(true);
			mainMenu = true;
			return;
		}
		if (mainMenu)
		{
			ShopMenu.SetActive(false);
			StartMenu.SetActive(true);
			mainMenu = false;
			return;
		}


		if (!mainMenu)
		{
			ShopMenu.SetActive(false);
			PauseMenu.SetActive(true);
		}
	}
	#endregion
	#region info screens 
	/// <summary>
	/// Opening an info page freezes time and closing it sets timeScale back to 1.
	/// </summary>
	public void PowerUpinfoScreen()
	{
		PowerUpinfo.SetActive(true);
		Time.timeScale = 0;
	}

	public void PowerUpinfoScreenClose()
	{
		PowerUpinfo.SetActive(false);
		Time.timeScale = 1;
	}

	public void PowerUpinfoScreenpage2()
	{
		PowerUpinfo.SetActive(false);
		PowerUpinfo2.SetActive(true);
		Time.timeScale = 0;
	}

	public void PowerUpinfoScreenpage3()
	{
		PowerUpinfo.SetActive(false);
		PowerUpinfo2.SetActive(false);
		PowerUpinfo3.SetActive(true);
		Time.timeScale = 0;
	}

	public void PowerUpinfoScreenpage2Close()
	{
		PowerUpinfo.SetActive(true);
		PowerUpinfo2.SetActive(false);
		Time.timeScale = 1;

	}

	public void PowerUpinfoScreenpage3Close()
	{
		PowerUpinfo.SetActive(false);
		PowerUpinfo2.SetActive(true);
		PowerUpinfo3.SetActive(false);
		Time.timeScale = 1;

	}

	public void PowerUpinfoScreenpagesClose()
	{
		PowerUpinfo.SetActive(false);
		PowerUpinfo2.SetActive(false);
		PowerUpinfo3.SetActive(false);
		Time.timeScale = 1;

	}


	public void ScoreMultiplierinfoScreen()
    {
        
        ScoreMultiplierinfo.SetActive(true);
        Time.timeScale = 0;
    }
    public void ScoreMultiplierinfoScreenClose()
    {
        
        ScoreMultiplierinfo.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Only the first call opens the screen and pauses; later calls just increase the counter.
    /// </summary>
    public void LocketinfoScreen()
    {
        LocketInfoAmount++;
        if (LocketInfoAmount <= 1)

        {
            Locketinfo.SetActive(true);
            
            Time.timeScale = 0;
        }
      
        
    }
    public void LocketinfoScreenClose()
    {
       
        Locketinfo.SetActive(false);
        Time.timeScale = 1;
    }

    public void BlockhitinfoScreen()
    {
        BlockHitInfoAmount++;
        if (BlockHitInfoAmount <= 1)
            {
            BlockHitInfo.SetActive(true);
            
            Time.timeScale = 0;
        }
    }

    public void BlockhitinfoScreenClose()
    {

        BlockHitInfo.SetActive(false);
        Time.timeScale = 1;
    }


    public void MiniMehitinfoScreen()
    {
        MiniMeinfo++;
        if (MiniMeinfo <= 1)

        {
            MiniMeInfo.SetActive(true);
           
            Time.timeScale = 0;
        }


    }
    public void MiniMeinfoScreenClose()
    {
      
        MiniMeInfo.SetActive(false);
        Time.timeScale = 1;
    }


    public void BigMehitinfoScreen()
    {
        BigMeinfo++;
        if (BigMeinfo <= 1)

        {
            BigMeInfo.SetActive(true);
            
            Time.timeScale = 0;
        }
    }
    public void BigMeinfoScreenClose()
    {
        
        BigMeInfo.SetActive(false);
        Time.timeScale = 1;
    }


    public void GunMehitinfoScreen()
    {
        GunMeinfo++;
        if (GunMeinfo <= 1)

        {
            GunMeInfo.SetActive(true);
           
            Time.timeScale = 0;
        }

    }
    public void GunMeinfoScreenClose()
    {
      
        GunMeInfo.SetActive(false);
        Time.timeScale = 1;
    }


    public void BlockbreakerhitinfoScreen()
    {
        BlockBreakerinfo++;
        if (BlockBreakerinfo <= 1)

        {
            BlockBreakerInfo.SetActive(true);
          
            Time.timeScale = 0;
        }
    }
    public void BlockBreakerinfoScreenClose()
    {
       
        BlockBreakerInfo.SetActive(false);
        Time.timeScale = 1;
    }
	#endregion

	public void ShowUpgradescreen()
	{
		Upgrademenuscreen.SetActive(true);
	}

	public void CloseUpgradescreen()
	{
		Upgrademenuscreen.SetActive(false);
	}

	public void ShowIconsscreen()
	{
		IconsMenuScreen.SetActive(true);
	}

	public void CloseIconsscreen()
	{
		IconsMenuScreen.SetActive(false);
	}

	/// <summary>
	/// Every "SFXVolume" write overwrites the same key, so the saved value is the last one written,
	/// _SFX[6]'s volume, which is 0 here.
	/// </summary>
	public void MuteSound()
	{
		Mute.SetActive(true);
		Playsound.SetActive(false);

		_BGMusic.volume = 0f;
		_BGMusic.Pause();
		_SFX[0].volume = 0f;
		_SFX[1].volume = 0f;
		_SFX[2].volume = 0f;
		_SFX[3].volume = 0f;
		_SFX[4].volume = 0f;
		_SFX[5].volume = 0f;
		_SFX[6].volume = 0f;

		SoundisOff = true;
		soundisOn = false;
		SFXisOn = false;
		SFXisOff = true;

		PlayerPrefs.SetInt("SFXon", SFXisOn ? 1 : 0);
		PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);
		PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[0].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[1].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[2].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[3].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[4].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[5].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[6].volume);
		PlayerPrefs.Save();

	}

	/// <summary>
	/// As in MuteSound, the single "SFXVolume" key keeps only _SFX[6]'s value, and Start later
	/// applies that one value to all seven effects.
	/// </summary>
	public void PlaySound()
	{
		Mute.SetActive(false);
		Playsound.SetActive(true);


		_BGMusic.Play();
		_BGMusic.volume = 90f;
		_SFX[0].volume = 100f;
		_SFX[1].volume = 0.5f;
		_SFX[2].volume = 0.5f;
		_SFX[3].volume = 100f;
		_SFX[4].volume = 100f;
		_SFX[5].volume = 100f;
		_SFX[6].volume = 100f;
		SoundisOff = false;
		soundisOn = true;
		SFXisOn = true;
		SFXisOff = false;

		PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);
		PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);
		PlayerPrefs.SetInt("SFXon", SFXisOn ? 1 : 0);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[0].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[1].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[2].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[3].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[4].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[5].volume);
		PlayerPrefs.SetFloat("SFXVolume", _SFX[6].volume);
		PlayerPrefs.Save();

	}
}
