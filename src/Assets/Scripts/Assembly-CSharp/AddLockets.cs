/*
 * Handles a collectible that the player picks up in one of two ways. A physics collision can open
 * an info screen on first contact. A trigger instead adds a bonus to the score that scales with
 * difficulty. Start looks up the player and the GameManager by tag. Both pickup paths then
 * deactivate the object, pull a pooled effect to its position and report the locket and its score
 * to the GameManager. Touching a PowerUp or Block trigger only deactivates it.
 */
using UnityEngine;

public class AddLockets : MonoBehaviour {

    public int scorevalue;

    private PlayerController playerController;
    private GameManager gameController;
    /// <summary>
    /// Counts every collision this object has had except those with a Bolt, so the info screen can
    /// only appear when the player is the first thing it collides with.
    /// </summary>
    private float Locketsinfo;
    Rigidbody rb;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        GameObject playerControllerObject = GameObject.FindWithTag("Player");

        if (playerControllerObject != null)
        {
            playerController = playerControllerObject.GetComponent<PlayerController>();
        }

        if (playerController == null)
        {
            Debug.Log("Cannot find 'player Controller' script");
        }

        GameObject gameControllerObject = GameObject.FindWithTag("GameController");

        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameManager>();
        }

        if (gameController == null)
        {
            Debug.Log("Cannot find 'Game Controller' script");
        }
    }


    void Update()
    {
        
    }
        
    void OnCollisionEnter2D(Collision2D coll)
    {

        if (coll.gameObject.tag == "Bolt")
        {
            Debug.Log("bolt hit locket2");
            return;
        }
        Locketsinfo++;
        if (coll.gameObject.tag == "Block")
        {
            Debug.Log("Hit Block gone");
        }


        if (coll.gameObject.tag == "Player")
        {
            // On the first such contact the count is 1, so the screen opens; if a Block was hit
            // first, the count is already 2 when the player arrives and the screen is skipped.
            if (Locketsinfo <= 1)
            {
                gameController.LocketinfoScreen();
                Debug.Log("locket info screen");
            }
            gameObject.SetActive(false);
            // The explosion is taken from the pool rather than instantiated, and is moved onto the
            // locket's position.
            ObjectPoolManager.PullObject("BasicExplosion").transform.position = gameObject.transform.position;

            gameController.AddLockets();
            gameController.AddScore(scorevalue);
            Debug.Log("locket collected");
        }
    }  
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            gameObject.SetActive(false);
            Debug.Log("bolt hit locket2");
            // The bonus rises in bands of five levels, e.g. DifficultyLevel 7 falls in the second
            // band and adds 10; above 30 nothing is added. The bonus is added to scorevalue
            // itself, so it stays in the field for any later pickup by this instance.
            if (gameController.DifficultyLevel <= 5)
            {
                scorevalue += 5;
                Debug.Log("score is 30 level under 5");
            }
            else if (gameController.DifficultyLevel <= 10)
            {
                scorevalue += 10;
                Debug.Log("score is 50 level = 7");
            }
            else if (gameController.DifficultyLevel <= 15)
            {
                scorevalue += 15;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 20)
            {
                scorevalue += 20;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 25)
            {
                scorevalue += 25;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 30)
            {
                scorevalue += 30;
                Debug.Log("score is 80 level over 15");
            }

            // Objects tagged UltimateCurrency use their own pooled effect and GameManager counter,
            // and return early so the PowerUp and Block checks below are skipped.
            if (gameObject.tag == "UltimateCurrency")
            {
                ObjectPoolManager.PullObject("UltimateLocketHit").transform.position = gameObject.transform.position;

                gameController.UltimateAddLockets();
                gameController.AddScore(scorevalue);
                return;
            }
            else
            {
                ObjectPoolManager.PullObject("BasicExplosion").transform.position = gameObject.transform.position;

                gameController.AddLockets();
                gameController.AddScore(scorevalue);
                Debug.Log("Gwap collected");
            }
        }

        if (other.tag == "PowerUp")
        {
            gameObject.SetActive(false);
        }

        if (other.tag == "Block")
        {
            gameObject.SetActive(false);
            Debug.Log("power up hit block - turned off");
        }
    }

}
