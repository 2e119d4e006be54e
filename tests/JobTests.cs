// One test for each of the game's jobs (shared/jobs.md), run from the start's scenes as a player would run them.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    /// <summary>
    /// FindObjectsOfType skips inactive objects, so pooled objects that were put away are not
    /// counted as falling.
    /// </summary>
    static Rigidbody2D[] Falling(string tag) => Object.FindObjectsOfType<Rigidbody2D>().Where(body => body.tag == tag).ToArray();

    [Fact]
    public void MenuShowsSavedLocketsHighScoreAndSoundState()
    {
        // The action runs after PlayerPrefs are cleared and before the scene loads, so these
        // values act as what an earlier run saved.
        Game.Load("Menu", () =>
        {
            PlayerPrefs.SetFloat("Lockets", 42f);
            PlayerPrefs.SetFloat("HIGHSCORE", 99.5f);
            PlayerPrefs.SetFloat("musicVolume", 0f);
            PlayerPrefs.SetInt("soundon", 0);
        });
        Assert.Equal("42", Game.Text("MenuGwapText"));
        // A saved 99.5 must read 99, so the fraction is dropped rather than rounded up.
        Assert.Equal("HIGH : 99", Game.Text("MenuHighText"));
        Assert.True(Game.Open("Mute"));
        Assert.False(Game.Open("Playsound"));
    }

    [Fact]
    public void PlayStartsLevel1WhereBlocksPowerUpsAndLocketsFallFasterAsTheLevelRises()
    {
        // The scene change takes effect over the following frames, which is what the short wait
        // gives it.
        Game.Load("Menu").PlayGame();
        Game.Wait(0.05f);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        var game = Game.Get<GameManager>("GameController");
        game.TimeToPlay();
        var seen = new HashSet<string>();
        // 72 frames at 60 a second is 1.2 seconds; tags are gathered frame by frame because a
        // pickup may leave play before the loop ends.
        for (int frame = 0; frame < 72; frame++)
        {
            Game.Wait(1f / 60f);
            seen.UnionWith(Falling("PowerUp").Concat(Falling("LocketCurrency")).Select(body => body.tag));
        }
        Assert.Equal(new[] { "LocketCurrency", "PowerUp" }, seen.OrderBy(tag => tag));
        // The lowest block is the one tracked, and the check below limits its fall over 0.1 s to
        // between 0.19 and 0.31 units, about 1.9 to 3.1 units a second.
        var block = Falling("Block").OrderBy(body => body.position.y).First();
        float y = block.position.y;
        Game.Wait(0.1f);
        Assert.InRange(block.position.y, y - 0.31f, y - 0.19f);

        // After 500 points and 1.6 s, DifficultyLevel must reach at least 10, a BlockLevel3 clone
        // must be below y 6, and the block tracked earlier must be falling faster than 2.6 units a
        // second.
        game.AddScore(500);
        Game.Wait(1.6f);
        Assert.True(game.DifficultyLevel >= 10);
        Assert.Contains(Falling("Block"), body => body.name == "BlockLevel3(Clone)" && body.position.y < 6f);
        Assert.True(block.velocity.y < -2.6f);
    }

    [Fact]
    public void ArrowKeysMoveThePlayerInsideThePlayArea()
    {
        Game.Load("Level1");
        var player = GameObject.Find("Player").transform;
        Program.Run("hold Horizontal 1");
        Program.Run("wait 1");
        // A full second holding right must leave x at 2.2, and then y at -4 while x stays 2.2, so
        // these values are taken as the edges of the play area.
        Assert.Equal(2.2f, player.position.x, 3);
        Program.Run("hold Horizontal 0");
        Program.Run("hold Vertical -1");
        Program.Run("wait 1");
        Assert.Equal(new Vector2(2.2f, -4f), (Vector2)player.position);
    }

    [Fact]
    public void ScoreGrowsWithTimeAndPickupsLevelsUpAndTheMultiplierLinePaysMore()
    {
        var game = Game.Load("Level1");
        game.TimeToPlay();
        Game.Wait(0.5f);
        // After half a second of play the shown score is 1.
        Assert.Equal("1", Game.Text("ScoreText"));
        game.AddScore(25);
        Game.Wait(0.1f);
        Assert.Equal("4/30", Game.Text("LevelUpText"));
        Assert.True(Game.Open("ScoreMultiplierLine"));

        // Holding up for 0.2 s must carry the player onto the multiplier line and turn
        // scoreMultplier on.
        Program.Run("hold Vertical 1");
        Program.Run("wait 0.2");
        Program.Run("hold Vertical 0");
        Assert.True(game.scoreMultplier);
        float before = game.score;
        Game.Wait(0.5f);
        // With the multiplier on, half a second must add 2.4 to 2.6, about 5 points a second.
        Assert.InRange(game.score - before, 2.4f, 2.6f);
        Assert.Equal("" + (int)game.score, Game.Text("ScoreText"));
        // Prefs start clean, so the live score is also the best one and must have been saved as
        // HIGHSCORE.
        Assert.Equal(game.score, PlayerPrefs.GetFloat("HIGHSCORE"));
    }

    [Fact]
    public void CollectingLocketsAddsThemAndScore()
    {
        // TimeToPlay is not called here, and the exact scores below expect no score from time
        // passing meanwhile.
        var game = Game.Load("Level1");
        Game.Drop("Lockets");
        Game.Wait(0.1f);
        // One Locket gives 1 locket and 7 points; the UltimateLocket then adds 50 lockets (51) and
        // 15 points (22), and the total is saved.
        Assert.Equal("1", Game.Text("LocketText"));
        Assert.Equal(7f, game.score);
        Game.Drop("UltimateLocket");
        Game.Wait(0.1f);
        Assert.Equal("51", Game.Text("LocketText"));
        Assert.Equal(51f, PlayerPrefs.GetFloat("Lockets"));
        Assert.Equal(22f, game.score);
    }

    [Fact]
    public void DyingOnABlockEndsTheGameInSlowMotionThenOpensTheRestartMenu()
    {
        var game = Game.Load("Level1");
        game.TimeToPlay();
        Game.Wait(0.3f);
        Game.Drop("BlockLevel1");
        Game.Wait(0.1f);
        Assert.True(game.gameOver);
        // The hit must slow time to 0.1 at once; after 1.2 s more, the restart menu is open and
        // time is stopped.
        Assert.Equal(0.1f, Time.timeScale, 3);
        Game.Wait(1.2f);
        Assert.True(Game.Open("RestartMenu"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(game.score, PlayerPrefs.GetFloat("HIGHSCORE"));
    }

    [Fact]
    public void AnExtraLifeBoughtWithLocketsLetsBlocksPassForAWhile()
    {
        // Starts with 30 lockets; buying the life must leave 5, so the life costs 25.
        var game = Game.HitWhileALifeIsOffered(() => PlayerPrefs.SetFloat("Lockets", 30f));
        Assert.True(Game.Open("LifeMenu"));
        Assert.Equal(0f, Time.timeScale);

        game.LifehisBought();
        Assert.False(Game.Open("LifeMenu") || Game.Open("IAPMenu"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("Lockets"));
        // A second block dropped during the cover must not end the game, and time must be back at
        // full speed.
        Game.Drop("BlockLevel1");
        Game.Wait(0.5f);
        Assert.False(game.gameOver);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PowerUpsChangeThePlayerForTheirTimeGunBoltsBreakBlocksAndTheBlockBreakerSurvivesThem()
    {
        var game = Game.Load("Level1");
        var camera = GameObject.Find("Camera").transform;
        Game.Drop("Minime");
        Game.Wait(0.1f);
        Assert.EndsWith("shows MiniMe1", Game.Shown());
        Assert.True(Game.Open("MiniMeIcon"));
        // After 0.1 s the timer must read 0.9 to 0.99, so it counts down from full.
        Assert.InRange(Game.Get<Image>("MiniMeTimer").fillAmount, 0.9f, 0.99f);
        Game.Wait(5f);
        Assert.EndsWith("shows Player", Game.Shown());
        Assert.False(Game.Open("MiniMeIcon"));

        // MiniMe ends BigMe and BigMe ends MiniMe: the one ended leaves no shape and no timer behind.
        Game.Drop("Bigme");
        Game.Wait(0.5f);
        Game.Drop("Minime");
        Game.Wait(4.6f);
        // MiniMe must still show 4.6 s after it was taken, 5.1 s after the first BigMe, so the
        // ended BigMe's timer must not switch the player back.
        Assert.EndsWith("shows MiniMe1", Game.Shown());
        Game.Drop("Bigme");
        Game.Wait(0.6f);
        Assert.EndsWith("shows BigMe1", Game.Shown());
        Game.Wait(5f);
        Assert.EndsWith("shows Player", Game.Shown());

        float score = game.score;
        Game.Drop("Gunme");
        // The block is put straight above the player at y 1.5, where the upward bolts reach it.
        var block = ObjectPoolManager.PullObject("BlockLevel1");
        block.transform.position = new Vector3(0f, 1.5f);
        Game.Wait(0.1f);
        Assert.EndsWith("shows GunMe1", Game.Shown());
        Assert.Contains(Falling("Bolt"), bolt => bolt.velocity.y > 0f);
        bool shaken = false;
        // shaken is or-ed in each frame because the shake may be over before the block leaves
        // play; both must have happened within Until's 1200 frames.
        Game.Until(() => (shaken |= camera.position.x != 0f) && !block.activeSelf);
        // The GunMe pickup and the bolts on the block must add at least 12 points in all.
        Assert.True(game.score >= score + 5f + 5f + 2f);
        score = game.score;

        Game.Drop("Blockbreaker");
        Game.Wait(0.1f);
        // Contains rather than EndsWith, since the shown line need only include the BlockBreaker
        // shape.
        Assert.Contains("BlockBreaker1", Game.Shown());
        Game.Drop("BlockLevel1");
        Game.Wait(0.2f);
        // With BlockBreaker on, a block landing on the player must neither end the game nor offer
        // a life, and it must still add score.
        Assert.False(game.gameOver || Game.Open("LifeMenu"));
        Assert.True(game.score > score);
        Assert.True(Game.Open("BlockBreakerIcon"));

        // The pool hands the same pickups out again: each pays its level's 5 again, not more.
        score = game.score;
        Game.Drop("Gunme");
        Game.Drop("Blockbreaker");
        Game.Wait(0.1f);
        // Each pickup taken again from the pool adds exactly 5, so the two together add 10.
        Assert.Equal(score + 5f + 5f, game.score, 3);
    }

    [Fact]
    public void BoundariesPutWhatLeavesThePlayAreaBackInItsPool()
    {
        Game.Load("Level1");
        var block = ObjectPoolManager.PullObject("BlockLevel1");
        // y -6.2 lies past a boundary, so the block must be put away, and the next pull must hand
        // back that same object.
        block.transform.position = new Vector3(0f, -6.2f);
        Game.Wait(0.1f);
        Assert.False(block.activeSelf);
        Assert.Same(block, ObjectPoolManager.PullObject("BlockLevel1"));
    }

    [Fact]
    public void AShopUpgradeCostsLocketsAddsAStarAndMakesThePowerUpLastLongerAndOutlivesAGameOver()
    {
        // Starts with 100 lockets; the first MiniMe upgrade costs 20 (leaving 80), raises the next
        // price to 40, and sets MiniMe to 6 s, which is also saved.
        var game = Game.Load("Level1", () => PlayerPrefs.SetFloat("Lockets", 100f));
        game.TimeToPlay();
        game.ShowShopMenuMainMenu();
        game.ShowUpgradescreen();
        Game.Get<Shop>("Shop").UpgradeMinime();
        Game.Wait(0.05f);
        Assert.Equal("40", Game.Text("Minimeprice"));
        Assert.True(Game.Open("MinimeStar1"));
        Assert.Equal("80", Game.Text("LocketText"));
        Assert.Equal(6f, Game.Get<PlayerController>("Player").MiniMeSec);
        Assert.Equal(6f, PlayerPrefs.GetFloat("MinimeupgradeSec"));

        game.HideShopMenu();
        // HideStartMenu is what restored timeScale to 1 in the menu test, so play runs again
        // before the block is dropped.
        game.HideStartMenu();
        Game.Drop("BlockLevel1");
        Game.Until(() => Game.Open("RestartMenu"));
        game.RestartGame();
        Game.Wait(0.05f);
        Game.Get<GameManager>("GameController").ShowShopMenuMainMenu();
        Game.Get<GameManager>("GameController").ShowUpgradescreen();
        // After the restart the scene is new, so the price and star shown can only come from what
        // was saved.
        Assert.Equal("40", Game.Text("Minimeprice"));
        Assert.True(Game.Open("MinimeStar1"));
    }

    [Fact]
    public void APlayerIconIsBoughtOnceShownAloneAndLeftForTheOriginalPlayer()
    {
        // Starts with 100 lockets: Icon1 leaves 70; after Icon2 and a second Icon1, 30 remain, so
        // Icon2 costs 40 and the owned Icon1 costs nothing again.
        var game = Game.Load("Menu", () => PlayerPrefs.SetFloat("Lockets", 100f));
        var shop = Game.Get<Shop>("Shop");
        game.ShowIconsscreen();
        shop.BuyIcon1();
        Game.Wait(0.05f);
        Assert.EndsWith("shows PlayerIcon1", Game.Shown());
        Assert.Equal("70", Game.Text("LocketText"));
        shop.BuyIcon2();
        Game.Wait(0.05f);
        Assert.EndsWith("shows PlayerIcon2", Game.Shown());
        shop.OriginalPlayer();
        Game.Wait(0.05f);
        Assert.EndsWith("shows Player", Game.Shown());
        Assert.Equal("ACTIVE", Game.Text("OriginalPlayerUse"));
        shop.BuyIcon1();
        Game.Wait(0.05f);
        Assert.EndsWith("shows PlayerIcon1", Game.Shown());
        Assert.Equal(30f, game.Lockets);
        Assert.Equal(1, PlayerPrefs.GetInt("Icon1"));
    }

    [Fact]
    public void LocketPacksAndRewardsAddLockets()
    {
        var game = Game.Load("Menu");
        game.ShowIAP();
        Assert.True(Game.Open("IAPMenu"));
        game.Purchase40();
        game.Purchase100();
        game.Purchase250();
        game.AddRewardLockets();
        game.ShowRewardedcoinsAd2();
        game.CloseIAp();
        Game.Wait(0.05f);
        // The three packs give 40 + 100 + 250 = 390, so the two rewards must add the last 25 to
        // reach 415.
        Assert.Equal("415", Game.Text("LocketText"));
        Assert.Equal(415f, PlayerPrefs.GetFloat("Lockets"));
        Assert.False(Game.Open("IAPMenu"));
    }

    [Fact]
    public void PauseStartShopAndScreenMenusOpenAndClose()
    {
        var game = Game.Load("Level1");
        game.ShowStartMenu();
        Assert.True(Game.Open("StartMenu"));
        Assert.Equal(0f, Time.timeScale);
        game.ShowShopMenuMainMenu();
        // Opening the shop must replace the start menu, and hiding the shop must bring the start
        // menu back.
        Assert.True(Game.Open("ShopMenu") && !Game.Open("StartMenu"));
        game.ShowUpgradescreen();
        game.ShowIconsscreen();
        Assert.True(Game.Open("Upgrademenuscreen") && Game.Open("IconsMenuScreen"));
        game.CloseUpgradescreen();
        game.CloseIconsscreen();
        game.HideShopMenu();
        Assert.True(Game.Open("StartMenu") && !Game.Open("ShopMenu") && !Game.Open("Upgrademenuscreen"));
        game.HideStartMenu();
        Assert.Equal(1f, Time.timeScale);
        game.ShowPauseMenu();
        Assert.True(Game.Open("PauseMenu"));
        Assert.Equal(0f, Time.timeScale);
        game.HidePauseMenu();
        Assert.False(Game.Open("PauseMenu"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void InfoScreensPageAndRestartAndTheWayBackLoadScenes()
    {
        var game = Game.Load("Level1");
        game.PowerUpinfoScreen();
        game.PowerUpinfoScreenpage2();
        game.PowerUpinfoScreenpage3();
        // Paging forward must close each earlier page and keep time stopped.
        Assert.True(Game.Open("PowerUpinfo3") && !Game.Open("PowerUpinfo"));
        Assert.Equal(0f, Time.timeScale);
        game.PowerUpinfoScreenpagesClose();
        game.LocketinfoScreen();
        Assert.True(Game.Open("Locketinfo"));
        game.LocketinfoScreenClose();
        Assert.False(Game.Open("Locketinfo") || Game.Open("PowerUpinfo3"));
        Assert.Equal(1f, Time.timeScale);

        game.RestartGame();
        Game.Wait(0.05f);
        // RestartGame reloads Level1, so a different GameManager must be found.
        Assert.NotSame(game, Game.Get<GameManager>("GameController"));
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Game.Get<GameManager>("GameController").FromGametoMenu();
        Game.Wait(0.05f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SoundIsMutedAndPlayedAgainKeptForTheNextStartWithOneMusicObject()
    {
        var game = Game.Load("Menu");
        game.MuteSound();
        Assert.Equal(0f, game._BGMusic.volume);
        SceneManager.LoadScene("Menu");
        Game.Wait(0.05f);
        // The reloaded menu must show the muted state, read back from the saved soundon of 0.
        Assert.True(Game.Open("Mute") && !Game.Open("Playsound"));
        Assert.Equal(0, PlayerPrefs.GetInt("soundon"));

        Game.Get<GameManager>("GameController").PlaySound();
        Game.Get<GameManager>("GameController").PlayGame();
        Game.Wait(0.05f);
        Assert.True(Game.Open("Playsound") && !Game.Open("Mute"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("musicVolume"));
        // After two Menu loads and a move to Level1, only one DontDestroy object may exist.
        Assert.Single(Object.FindObjectsOfType<DontDestroy>());
    }

    [Fact]
    public void TheScoreIsPostedToTheLeaderboardAtGameOver()
    {
        var game = Game.Load("Level1");
        Assert.True(game.IsConnectedToGoogleServices);
        game.TimeToPlay();
        Game.Wait(0.5f);
        Game.Drop("BlockLevel1");
        Game.Until(() => game.gameOver);
        // The leaderboard list is pulled from the log; the board is static and may hold scores
        // from other tests, so only one entry has to match, within 1 because scores are posted as
        // whole numbers.
        var board = Regex.Match(Game.Log(game.ShowGooglePlayLeaderBoard), @"HighScore ([\d, ]+)").Groups[1].Value;
        Assert.Contains(board.Split(", "), posted => System.Math.Abs(int.Parse(posted) - game.score) <= 1f);
    }

    [Fact]
    public void TheLoadingScreenFillsItsBarThenLoadsTheLevel()
    {
        Game.Load("Menu");
        Game.Get<LoadingBar>("LoadingBar").LoadingScreenTime();
        Assert.True(Game.Open("LoadingScreen"));
        var bar = Game.Get<Slider>("LoadingSlider");
        var values = new List<float>();
        for (int frame = 0; frame < 3; frame++)
        {
            Game.Wait(1f / 60f);
            values.Add(bar.value);
        }
        // The bar must rise on each of the first three frames, before Level1 is loaded.
        Assert.True(values[0] < values[1] && values[1] < values[2]);
        Game.Until(() => SceneManager.GetActiveScene().name == "Level1");
    }

    [Fact]
    public void RatingOpensTheStoreAddress()
    {
        Game.Load("Menu");
        // The address is read from what OpenURL logs.
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.melnora.lockets", Game.Log(Game.Get<LinktoRate>("RateMe").RateMe));
    }

    [Fact]
    public void CameraShakeMovesTheCameraThenPutsItBack()
    {
        Game.Load("Menu");
        var camera = GameObject.Find("Camera").transform;
        Program.Run("click Camera Shake 0.2 0.5");
        Game.Wait(0.05f);
        // Shortly after the click the camera must be off centre; 0.3 s later it must be back at
        // (0, 0, -10), compared as text to two decimals so tiny float errors pass.
        Assert.NotEqual(0f, camera.localPosition.x);
        Game.Wait(0.3f);
        Assert.Equal(new Vector3(0f, 0f, -10f).ToString(), camera.localPosition.ToString());
    }
}
