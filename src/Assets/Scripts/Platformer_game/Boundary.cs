using UnityEngine;

public class Boundary : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Blocks and power-ups survive leaving the trigger, but OnTriggerEnter2D still deactivates
	/// them if they enter it.
	/// </summary>
	private void OnTriggerExit2D(Collider2D other)
	{
       if (other.tag == "Block" || other.tag == "PowerUp")
        {
            return;
        }
      other.gameObject.SetActive(false);
        Debug.Log("Deactivate");
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		other.gameObject.SetActive(false);
		Debug.Log("Deactivate");
	}
}
