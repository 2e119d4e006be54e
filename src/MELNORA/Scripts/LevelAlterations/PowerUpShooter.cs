/*
 * Handles a falling pickup that, on reaching the player, hides itself, adds a level-based score
 * and calls PlayerController.ShootMeActivated. Start caches the PlayerController and GameManager
 * found by tag. Both contact handlers read DifficultyLevel from the cached GameManager. Trigger
 * contacts score 5 per band of five levels up to 30, while collisions score 30, 50 or 80. Touching
 * a Block hides the pickup without scoring. A trigger contact with UltimateCurrency hides that
 * other object instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpShooter : MonoBehaviour
{
    public GameObject PickupExplosion;

    /// <summary>
    /// Assigned from DifficultyLevel on each player pickup; above level 30 the trigger table
    /// assigns nothing, so the old value is reused.
    /// </summary>
    public int scorevalue;

    // REFERENCES
    PlayerController playerController;
    GameManager gameController;

    private Rigidbody rb;

    void Start()
    {
        rb = GetComponent<Rigidbody>();

        GameObject playerControllerObject = GameObject.FindWithTag("Player");

        if (playerControllerObject != null)
        {
            playerController = playerControllerObject.GetComponent<PlayerController>();
        }

        // Lookups that fail are only logged; the contact handlers below use both references
        // without checking them.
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

    //SCORE UP AND ACTIVATE shootme
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            gameObject.SetActive(false);
            // For example, level 9 fails <=5, passes <=10 and takes 10. Each later branch is only
            // reached when every earlier bound was exceeded.
            if (gameController.DifficultyLevel <= 5)
            {
                scorevalue = 5;
                Debug.Log("score is 30 level under 5");
            }
            else if (gameController.DifficultyLevel <= 10)
            {
                scorevalue = 10;
                Debug.Log("score is 50 level = 7");
            }
            else if (gameController.DifficultyLevel <= 15)
            {
                scorevalue = 15;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 20)
            {
                scorevalue = 20;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 25)
            {
                scorevalue = 25;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 30)
            {
                scorevalue = 30;
                Debug.Log("score is 80 level over 15");
            }

            gameController.AddScore(scorevalue);
            playerController.ShootMeActivated();
            Debug.Log("shootmepowerup Activated");
        }
        if (other.tag == "Block")
        {
            gameObject.SetActive(false);
            Debug.Log("power up hit block - turned off");
        }
        if (other.tag == "UltimateCurrency")
        {
            other.gameObject.SetActive(false);
            Debug.Log("power up hit ultiate gwap");
        }
    }


    //SCORE AND ACTIVATE shootme COLLISIONENTER. SCORE SHOULD INCREASE BASED ON LEVEL. LEVELS STORED IN GAMEMANAGER
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Block")
        {
            gameObject.SetActive(false);
            Debug.Log("Hit Block gone");
        }
        if (coll.gameObject.tag == "Player")
        {
            // The GameManager info screen is shown before the pickup is hidden and scored, and
            // only on a solid collision, not on a trigger contact.
            gameController.GunMehitinfoScreen();
            gameObject.SetActive(false);


            // Under 5 gives 30, 5 through 15 gives 50, and over 15 gives 80. For example, level 16
            // gives 80.
            if (gameController.DifficultyLevel < 5)
            {
                scorevalue = 30;
                Debug.Log("score is 30 level under 5");
            }
            if (gameController.DifficultyLevel >= 5 && gameController.DifficultyLevel <= 15)
            {
                scorevalue = 50;
                Debug.Log("score is 50 level 5 to 15");
            }
            if (gameController.DifficultyLevel > 15)
            {
                scorevalue = 80;
                Debug.Log("score is 80 level over 15");
            }
            gameController.AddScore(scorevalue);
            playerController.ShootMeActivated();
            Debug.Log("shootmepowerup Activated");
        }
    }
}
