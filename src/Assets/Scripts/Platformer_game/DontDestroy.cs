/*
 * Keeps the first instance alive across scene loads through a static reference and destroys any
 * later duplicate in its Awake.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
    
    private GameObject otherSound;

    AudioSource Music;

    private static DontDestroy playerInstance;

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);

        if (playerInstance == null)
        {
            playerInstance = this;
        }
        else
        {
            DestroyObject(gameObject);
        }

        Debug.Log("music is on");
    }
}
