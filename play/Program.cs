// The game's start: registers the scenes, loads the one named on the command line (Menu when none), then runs
// the commands typed on standard input, one a line, until the input ends. The game's log goes to standard error.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Scenes must be registered first, because the load below only records the name.
        // Engine.Load looks the builder up by that name when the first frame runs. A name with no
        // builder logs an error and nothing is built.
        Scenes.Register();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Menu");
        // One frame builds the scene, then gives every active behaviour Awake, Start and one
        // Update, so the first command meets a live scene.
        Engine.RunSeconds(Engine.FrameSeconds);
        string line;
        while ((line = Console.ReadLine()) != null) Console.Write(Run(line));
        Application.Quit();
    }

    /// <summary>
    /// The invariant culture makes "0.5" read the same whatever the machine's locale. A word that
    /// does not parse makes the caller fall through to the help line.
    /// </summary>
    static bool Number(string text, out float value) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    // wait S | hold AXIS VALUE | key NAME | click OBJECT METHOD [VALUE ...] | show
    public static string Run(string line)
    {
        // Runs of spaces count as one, and a blank line gives no output at all.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        switch (words[0])
        {
            // At 60 frames a second, "wait 0.5" runs 30 frames. A second word that is not a number
            // falls through to the help line below.
            case "wait" when words.Length == 2 && Number(words[1], out float seconds):
                Engine.RunSeconds(seconds);
                return "";
            // The axis keeps this value on every later frame until another hold changes it.
            case "hold" when words.Length == 3 && Number(words[2], out float value):
                Engine.SetAxis(words[1], value);
                return "";
            // The key counts as down only until the end of the next frame, which clears it, so a
            // wait is needed before it has any effect.
            case "key" when words.Length == 2:
                Engine.PressKey(words[1]);
                return "";
            // The words after the method name become its arguments, one word for each parameter.
            case "click" when words.Length >= 3:
                return Click(words[1], words[2], words.Skip(3).ToArray());
            case "show":
                return Show();
        }
        return "commands: wait S | hold AXIS VALUE | key NAME | click OBJECT METHOD [VALUE ...] | show\n";
    }

    // Calls the public method on the active scene object, as its button would; a coroutine is started.
    static string Click(string objectName, string methodName, string[] values)
    {
        var target = GameObject.Find(objectName);
        if (target == null) return "no active object " + objectName + "\n";
        // Behaviours are tried in component order. The first one with a public method of this
        // name, taking exactly as many parameters as there are values, is the one called.
        foreach (var behaviour in target.GetComponents<MonoBehaviour>())
        {
            var method = behaviour.GetType().GetMethod(methodName);
            if (method == null || method.GetParameters().Length != values.Length) continue;
            try
            {
                // Each word is converted to its parameter's type, so "3" becomes an int for an int
                // parameter. A word that will not convert throws one of the exceptions caught
                // below.
                var arguments = method.GetParameters().Select((p, i) => Convert.ChangeType(values[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                // A method returning IEnumerator only builds the routine, so it is started as a
                // coroutine, which runs it to its first yield at once.
                if (method.Invoke(behaviour, arguments) is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // An exception thrown inside the called method is logged to standard error and the
                // command still prints nothing, as a script error would not stop play.
                UnityEngine.Debug.LogError(e.InnerException);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return "cannot give " + string.Join(" ", values) + " to " + methodName + "\n";
            }
            return "";
        }
        return "no method " + methodName + " with " + values.Length + " values on " + objectName + "\n";
    }

    // What a player would see: the open screens, the texts, bars and timers, the player and what falls around it.
    static string Show()
    {
        var seen = new StringBuilder();
        seen.AppendLine(string.Format(CultureInfo.InvariantCulture, "scene: {0}  timeScale: {1}", SceneManager.GetActiveScene().name, Time.timeScale));
        var canvas = GameObject.Find("Canvas").transform;
        // These are the active direct children of Canvas that are not text labels, that is, the
        // screens and buttons. In a freshly built Menu they are PauseButton, Mute, Playsound,
        // StartMenu, LoadingScreen and LoadingSlider.
        seen.AppendLine("open: " + string.Join(" ", Enumerable.Range(0, canvas.childCount).Select(canvas.GetChild)
            .Where(t => t.gameObject.activeSelf && t.GetComponent<Text>() == null).Select(t => t.name)));
        foreach (var text in UnityEngine.Object.FindObjectsOfType<Text>()) seen.AppendLine(text.name + ": " + text.text);
        foreach (var slider in UnityEngine.Object.FindObjectsOfType<Slider>()) seen.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1:F2}", slider.name, slider.value));
        // The images built by Scenes are the power-up timers' backgrounds, so each line gives a
        // timer's fill.
        foreach (var image in UnityEngine.Object.FindObjectsOfType<Image>()) seen.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1:F2}", image.name, image.fillAmount));
        var player = GameObject.Find("Player");
        if (player != null)
        {
            // ShotSpawn is left out because it is only a firing point with nothing to see.
            var shown = Enumerable.Range(0, player.transform.childCount).Select(player.transform.GetChild)
                .Where(t => t.gameObject.activeSelf && t.name != "ShotSpawn").Select(t => t.name);
            // The player's own sprite counts only while its renderer is enabled, and it is then
            // listed first.
            if (player.GetComponent<Renderer>().enabled) shown = shown.Prepend("Player");
            seen.AppendLine("player: " + player.transform.position + " shows " + string.Join(" ", shown));
        }
        // These are the rigid bodies other than the player's, in these scenes the pooled blocks,
        // power-ups, lockets and bolts, each with its name and position.
        seen.AppendLine("falling: " + string.Join(" ", UnityEngine.Object.FindObjectsOfType<Rigidbody2D>()
            .Where(body => body.gameObject != player).Select(body => body.name + body.transform.position)));
        var camera = GameObject.Find("Camera");
        if (camera != null) seen.AppendLine("camera: " + camera.transform.position);
        return seen.ToString();
    }
}
