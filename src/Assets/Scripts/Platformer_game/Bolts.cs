/*
 * Drives a projectile: each frame it sets its Rigidbody2D velocity to transform.up times speed.
 * Hitting a Block shakes the camera, adds scorevalue to the GameManager score and deactivates the
 * bolt. Hitting a currency or power-up tag deactivates it without scoring, and BoltOff deactivates
 * it after Bolttime seconds.
 */
using System.Collections;
using UnityEngine;

public class Bolts : MonoBehaviour
{
    public float speed;
    public GameManager _gameController;
	public PlayerController _playercontroller;
	public int scorevalue;
    public float Bolttime;
    public Collider2D BoltCollider;
    
	// Use this for initialization
	void Start()
	{
        _gameController = FindObjectOfType<GameManager>();
        _playercontroller = FindObjectOfType<PlayerController>();
		Debug.Log("bolt go");
        // Start runs once per component, so this timeout is not restarted if the object is later
        // reactivated.
        StartCoroutine(BoltOff());
    }

	// Update is called once per frame
	void Update()
	{
		GetComponent<Rigidbody2D>().velocity = transform.up * speed;
        // Once the player's GunOn is false the collider is switched off, and nothing here turns it
        // back on.
        if (!_playercontroller.GunOn)
        {
            BoltCollider.enabled = false;
        }
		
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
        if (other.tag == "UltimateCurrency")
        {
            gameObject.SetActive(false);
            Debug.Log("Bolt hit locket");
            return;
        }

        if (other.tag == "LocketCurrency")
        {
            gameObject.SetActive(false);
            Debug.Log("Bolt hit locket");
            return;
        }

        if (other.tag == "PowerUp")
        {
            gameObject.SetActive(false);
            Debug.Log("Bolt PowerUp");
            return;
        }

		if (other.tag == "Block")
		{
            EZCameraShake.CameraShaker.Instance.ShakeOnce(.8f, 1f, .1f, 0.1f);
            _gameController.AddScore(scorevalue);
			gameObject.SetActive(false);
			Debug.Log("bolt hit block");
            return;
		}
	}
    private IEnumerator BoltOff()
    {
        yield return new WaitForSeconds(Bolttime);
        this.gameObject.SetActive(false);
        Debug.Log("bolt off");
    }
}
