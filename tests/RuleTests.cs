// The rules the jobs rest on: prices against lockets, the score's level bands, a block's hits, the pool's errors.
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Each fact loads a scene through the Game helper, drives shop, score, block, ad or pool code
/// through its public members, and then checks lockets, on-screen texts, open menus and power-up
/// seconds. The shop facts start from a saved locket balance, and shortfalls are expected to open
/// IAPMenu instead of buying. The scoring fact pins how much a 10-point pickup adds in each
/// difficulty band, and the last fact expects a pool lookup by an unknown name to log an error and
/// return null.
/// </summary>
public class RuleTests
{
    [Fact]
    public void BeingShortOfLocketsForTheNextLevelOrItemOpensTheStoreAndBuysNothing()
    {
        var game = Game.Load("Menu", () => PlayerPrefs.SetFloat("Lockets", 50f));
        var shop = Game.Get<Shop>("Shop");
        var player = Game.Get<PlayerController>("Player");
        // With 50 lockets the first Bigme upgrade costs 20 and leaves 30, which is below the next
        // price of 40, so the second call must open IAPMenu.
        game.ShowUpgradescreen();
        shop.UpgradeBigme();
        shop.UpgradeBigme();
        Assert.True(Game.Open("IAPMenu"));
        Assert.Equal(30f, game.Lockets);
        Assert.Equal("40", Game.Text("Bigmeprice"));
        Assert.False(Game.Open("BigmeStar2"));
        Assert.Equal(6f, player.BigMeSec);

        game.CloseIAp();
        // This brings the balance to 50. The asserts below expect every Minime, Gunme and
        // BlockBreaker price to stay at 20 and every time to stay at 5 s, with 10 lockets left.
        game.Addlockets(20);
        shop.UpgradeMinime();
        shop.UpgradeGunme();
        shop.UpgradeBlockBreaker();
        shop.BuyIcon1();
        game.LifehisBought();
        Assert.True(Game.Open("IAPMenu"));
        Assert.Equal(10f, game.Lockets);
        Assert.Equal(new[] { "20", "20", "20" }, new[] { Game.Text("Minimeprice"), Game.Text("Gunmeprice"), Game.Text("Blockbreakprice") });
        Assert.Equal(new[] { 5f, 5f, 5f }, new[] { player.MiniMeSec, player.GunOnSec, player.BlockBreackerSec });
        Assert.EndsWith("shows Player", Game.Shown());
        Assert.Equal(0f, game._ExtraLife);
    }

    [Fact]
    public void EachUpgradeClimbsToMaxAndLengthensItsPowerUp()
    {
        var game = Game.Load("Menu", () => PlayerPrefs.SetFloat("Lockets", 1200f));
        var shop = Game.Get<Shop>("Shop");
        var player = Game.Get<PlayerController>("Player");
        game.ShowUpgradescreen();
        // Five rounds of all four upgrades reach MAX and spend exactly the 1200 lockets.
        for (int i = 0; i < 5; i++)
        {
            shop.UpgradeMinime();
            shop.UpgradeBigme();
            shop.UpgradeGunme();
            shop.UpgradeBlockBreaker();
        }
        foreach (var price in new[] { "Minimeprice", "Bigmeprice", "Gunmeprice", "Blockbreakprice" }) Assert.Equal("MAX", Game.Text(price));
        Assert.True(Game.Open("BlockbreakStar4"));
        Assert.Equal(0f, game.Lockets);
        Assert.Equal(new[] { 9f, 9f, 9f, 9f }, new[] { player.MiniMeSec, player.BigMeSec, player.GunOnSec, player.BlockBreackerSec });
        Assert.Equal(0.21f, player.FireRate, 3);
    }

    [Fact]
    public void PickupScoreGrowsWithTheLevelBand()
    {
        var game = Game.Load("Level1");
        // Each pair is a difficulty level and the amount that one AddScore(10) is expected to add
        // at that level.
        foreach (var (level, added) in new[] { (5, 10f), (9, 20f), (15, 24f), (20, 26f), (25, 28f), (30, 30f) })
        {
            game.DifficultyLevel = level;
            float before = game.score;
            game.AddScore(10);
            Assert.Equal(added, game.score - before, 3);
        }
    }

    [Fact]
    public void ABlockCountsDownItsLivesAndBreaksOnTheLastHit()
    {
        var game = Game.Load("Level1");
        var block = ObjectPoolManager.PullObject("BlockLevel1");
        // The block is placed at y 3 and given a short wait before any hit lands.
        block.transform.position = new Vector3(0f, 3f);
        Game.Wait(0.05f);
        var script = block.GetComponent<Block>();
        script.DamageTaken();
        // After one hit, one life remains.
        Assert.Equal("1", script.blockhit.text);
        Game.Wait(0.05f);
        Assert.True(block.activeSelf);
        script.DamageTaken();
        Game.Wait(0.05f);
        // The second hit deactivates the block and adds 5 to the score.
        Assert.False(block.activeSelf);
        Assert.Equal(5f, game.score);
    }

    [Fact]
    public void AnExtraLifeAdGivesTheLifeOnlyWhenWatchedToTheEnd()
    {
        var game = Game.HitWhileALifeIsOffered();
        // A skipped ad must leave LifeMenu open and grant no life.
        Advertisement.StandInResult = ShowResult.Skipped;
        game.ExtraLifeAd();
        Assert.True(Game.Open("LifeMenu"));
        Advertisement.StandInResult = ShowResult.Finished;
        game.ExtraLifeAd();
        Assert.False(Game.Open("LifeMenu"));
        Assert.True(game.NewLife);
        Assert.Equal(0f, game.Lockets);
    }

    [Fact]
    public void PullingFromAPoolThatIsNotThereLogsAnError()
    {
        Game.Load("Level1");
        GameObject pulled = null;
        // An unknown pool name logs this message and returns null.
        Assert.Contains("No pool named Nothing", Game.Log(() => pulled = ObjectPoolManager.PullObject("Nothing")));
        Assert.Null(pulled);
    }
}
