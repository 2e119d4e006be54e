// Runs the game as its start does: the start's own scenes on the stand-in, a clean PlayerPrefs, frames at 60 a second.
using System;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    static Game()
    {
        // Runs once before the first test. The prefs file lives in the temp folder, and the game's
        // logging is discarded until Log captures it.
        Scenes.Register();
        Engine.PrefsFile = Path.Combine(Path.GetTempPath(), "lockets-tests", "PlayerPrefs.txt");
        Console.SetError(TextWriter.Null);
    }

    // A freshly loaded scene over clean PlayerPrefs; saved holds what an earlier run left in them.
    public static GameManager Load(string scene, Action saved = null)
    {
        // Cleared before saved runs, so the values that saved sets are the only ones the scene
        // sees.
        PlayerPrefs.DeleteAll();
        saved?.Invoke();
        // Earlier tests can leave the clock paused or slowed and the axes held, so these are reset
        // to their starting values.
        Time.timeScale = 1f;
        Time.fixedDeltaTime = 0.02f;
        Engine.SetAxis("Horizontal", 0f);
        Engine.SetAxis("Vertical", 0f);
        Advertisement.StandInResult = ShowResult.Finished;
        SceneManager.LoadScene(scene);
        Wait(0.05f);
        return Get<GameManager>("GameController");
    }

    public static void Wait(float seconds) => Engine.RunSeconds(seconds);

    public static void Until(Func<bool> condition)
    {
        // At most 1200 frames, which is 20 seconds at 60 frames a second; after that the assertion
        // fails.
        for (int frame = 0; frame < 1200 && !condition(); frame++) Wait(Engine.FrameSeconds);
        Assert.True(condition());
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    public static string Text(string name) => Get<Text>(name).text;
    public static bool Open(string name) => GameObject.Find(name) != null;
    public static string Shown() => Program.Run("show").Split('\n').First(line => line.StartsWith("player:"));

    // Pulls an object from the game's pool and moves it onto the player.
    public static GameObject Drop(string pool)
    {
        var dropped = ObjectPoolManager.PullObject(pool);
        dropped.transform.position = GameObject.Find("Player").transform.position;
        return dropped;
    }

    // Plays Level1 until an extra life is on offer, then drops a block on the player.
    public static GameManager HitWhileALifeIsOffered(Action saved = null)
    {
        var game = Load("Level1", saved);
        game.TimeToPlay();
        Until(() => game.Life);
        Drop("BlockLevel1");
        Wait(0.1f);
        return game;
    }

    // What the game logs while the action runs.
    public static string Log(Action action)
    {
        var log = new StringWriter();
        Console.SetError(log);
        try { action(); }
        finally { Console.SetError(TextWriter.Null); }
        return log.ToString();
    }
}
