/*
 * Drains a cooldown fill image over the duration of one player power-up, chosen by this object's
 * tag, and refills it when the object is disabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PowerUpTimer : MonoBehaviour
{
    public Image TimerBG;
    public GameObject PowerUp;
    public PlayerController playerController;
    public PowerUpTimer powerupTimer;
    public Image cooldown;

    public float waitTime; // this will be in seconds. 


    void Start()
    {
        playerController = GameObject.Find("Player").GetComponent<PlayerController>();
    }
    void Update()
    {
        ImageShow();
    }

    //COMPARISON OF TAGS TO REFERENCE TO THE CORRECT VARIABLE, ALLOWING THE CORRECT IMAGE TIMER TO FILL
    public void ImageShow()
    {
        // If no tag matches, waitTime keeps its inspector value.
        if (gameObject.tag == "MiniMe")
        {
            waitTime = playerController.MiniMeSec;
            Debug.Log("waittime = minimesec");
        }
        if (gameObject.tag == "BigMe")
        {
            waitTime = playerController.BigMeSec;
            Debug.Log("waittime = BigMe");
        }
        if (gameObject.tag == "GunOn")
        {
            waitTime = playerController.GunOnSec;
            Debug.Log("waittime = GunOn");
        }
        if (gameObject.tag == "BlockBreakerDestroy")
        {
            waitTime = playerController.BlockBreackerSec;
            Debug.Log("waittime = BlockBreakerDestroy");
        }

        // Subtracting deltaTime / waitTime each frame empties a full bar in waitTime seconds. For
        // example, waitTime 5 at 60 fps removes about 0.0033 per frame.
        TimerBG.fillAmount -= 1.0f / waitTime * Time.deltaTime;
        StartCoroutine(HideImage());
    }
    public void OnDisable()
    {
        // Resets the bar to full so the next activation starts a fresh countdown.
        TimerBG.fillAmount = 1.0f;
    }

    IEnumerator HideImage()
    {
        yield return new WaitForSeconds(waitTime);
    }
}
