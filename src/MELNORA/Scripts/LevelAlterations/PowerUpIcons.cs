/*
 * Each frame copies four PlayerController flags onto four HUD icons: MiniMe to index 0, BigMe to
 * 1, GunOn to 2 and BlockBreakerDestroy to 3.
 */
using UnityEngine;

public class PowerUpIcons : MonoBehaviour
{

    public PlayerController _PlayerController;

    /// <summary>
    /// Needs at least four elements in that order; Update indexes 0 to 3 directly.
    /// </summary>
    public GameObject[] PowerUpIcon;

    void Start()
    {

        // Finds the player by object name "Player", not by tag, and uses the result without a null
        // check.
        _PlayerController = GameObject.Find("Player").GetComponent<PlayerController>();

    }

    // Update is called once per frame
    void Update()
    {
        if (_PlayerController.MiniMe == true)
        {
            PowerUpIcon[0].SetActive(true);
        }
        if (_PlayerController.MiniMe == false)
        {
            PowerUpIcon[0].SetActive(false);
        }
        if (_PlayerController.BigMe == true)
        {
            PowerUpIcon[1].SetActive(true);
        }
        if (_PlayerController.BigMe == false)
        {
            PowerUpIcon[1].SetActive(false);
        }
        if (_PlayerController.GunOn == true)
        {
            PowerUpIcon[2].SetActive(true);
        }
        if(_PlayerController.GunOn == false)
        {
            PowerUpIcon[2].SetActive(false);
        }
        if (_PlayerController.BlockBreakerDestroy == true)
        {
            PowerUpIcon[3].SetActive(true);
        }
        if (_PlayerController.BlockBreakerDestroy == false)
        {
            PowerUpIcon[3].SetActive(false);
        }
    }
}
