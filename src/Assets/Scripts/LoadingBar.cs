/*
 * Shows a loading screen with a progress slider, then loads a named scene asynchronously. Start
 * hides the slider and background, LoadingScreenTime shows them and starts the LoadNewScene
 * coroutine, which updates the slider each frame until loading finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingBar : MonoBehaviour
{
    public string LoadingSceneName;
    public Text loadingText;
    public Slider sliderBar;
    bool loadScene = false;
    public GameObject LoadingScreenBG;

    void Start()
    {
        sliderBar.gameObject.SetActive(false);
        LoadingScreenBG.SetActive(false);
    }

    void Update()
    {

    }

    IEnumerator LoadNewScene(string sceneName)
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(sceneName);

        while (!async.isDone)
        {
            // Unity's load progress stops at 0.9 until the scene activates, so dividing by 0.9
            // stretches that to the full 0 to 1 range: 0.45 becomes 0.5.
            float progress = Mathf.Clamp01(async.progress / .9f);
            sliderBar.value = progress;
            loadingText.text = "Loading...";
            yield return null;
        }

    }

    public void LoadingScreenTime() {
        loadScene = true;
        LoadingScreenBG.SetActive(true);

        sliderBar.gameObject.SetActive(true);

        loadingText.text = "Loading...";

        StartCoroutine(LoadNewScene(LoadingSceneName));
    
    }
}
