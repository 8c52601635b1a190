/*
 * Tracks player health on a slider found by tag. Each trigger contact with an Enemys-tagged
 * collider removes 40 points and flashes a red overlay. Once the slider is at 1 or below, the
 * GameManager object is sent gameovercal.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHit : MonoBehaviour
{
	public Slider PlayerHealth;
	float currenthealth;
	public Image RedImagePanel;
	float redImageTimer = 1;

    // Use this for initialization
    void Start()
    {
		currenthealth = 100;
		PlayerHealth = GameObject.FindWithTag ("PlayerHealth").GetComponent <Slider>();
		RedImagePanel = GameObject.FindGameObjectWithTag ("RedImage").GetComponent<Image> ();
    }

    // Update is called once per frame
    void Update()
    {
		// This fires every frame while health stays low, not only once.
		if (PlayerHealth.value <= 1) 
		{
			RedImagePanel.enabled = false;
			GameObject.Find ("GameManager").SendMessage ("gameovercal", SendMessageOptions.DontRequireReceiver);
		}
		// The countdown only runs after a hit sets the timer to 0.3, because the starting value of
		// 1 keeps it idle. From 0.3, the overlay hides after about 0.3 seconds.
		if (redImageTimer <= 0.3f) 
		{
			redImageTimer -= Time.deltaTime;
		}
		if (redImageTimer <= 0f) 
		{
			RedImagePanel.enabled = false;
		}
		
    }

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Enemys")
		{
			RedImagePanel.enabled = true;
			// Starting from 100, successive hits give 60, then 20, then -20.
			currenthealth -= 40;
			PlayerHealth.value = currenthealth;
			redImageTimer = 0.3f;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Enemys")
		{
			RedImagePanel.enabled = false;
		}
	}

}
