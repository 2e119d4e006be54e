/*
 * Marks a score-multiplier zone. While the player is inside its trigger, the GameManager
 * multiplier is on and the renderer is shown; leaving the zone turns both off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreMultplierline : MonoBehaviour
{

    public int scorevalue;

    public Renderer rend;

    PlayerController playerController;
    /// <summary>
    /// Found by tag in Start; both trigger handlers assume it was found.
    /// </summary>
    GameManager gameController;

    void Start()
    {
        rend = GetComponent<Renderer>();
        // Hidden until the player enters, so visibility tracks whether the multiplier is active.
        rend.enabled = false;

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

    //triggeres do not have turn up displays as there is onscreen text able to see
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // scorevalue is added once per entry, before the multiplier is switched on.
            gameController.AddScore(scorevalue);
            gameController.ScoreMultplierOn();
            rend.enabled = true;
            Debug.Log("ScoreMultplierOn");
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Only the Player tag ends the multiplier; other objects leaving the zone change
            // nothing.
            gameController.ScoreMultplierOff();
            rend.enabled = false;
            Debug.Log("No Score Multiplier");
        }
    }

    void ScoreMultiplier()
    {
    }
}
