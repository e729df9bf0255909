using UnityEngine;

/// <summary>
/// Viphex robot: shows its health bar and, once its health is gone, breaks up and scores the kill
/// by distance, as the drone robot does. In the 4th and 5th worlds it walks to the drone robot's
/// opening route points and breaks up at the wall.
/// </summary>
public class Viphex_Nav : MonoBehaviour
{
	public int ViphexHealth;
	public float Heath;
	public GameObject RObo_Health_Bar;
	public GameObject guns;
	public float ShootingDist;
	public int FrstPosition;
	public Transform[] World4_FrstPos = new Transform[4];
	bool Once;

	void Start()
	{
		guns = GameObject.Find("Main_gun_holder");
		Once = false;
		if (Application.loadedLevelName == "4th_World" || Application.loadedLevelName == "5th_World")
		{
			FrstPosition = Random.Range(0, 4);
			// As for the drone robot: the previous start point is not repeated, 0-2 step up by one
			// and 3 steps down.
			if (PlayerPrefs.GetInt("FrstPos") == FrstPosition)
			{
				if (FrstPosition == 0 || FrstPosition == 1 || FrstPosition == 2)
				{
					FrstPosition = FrstPosition + 1;
				}
				else
				{
					FrstPosition = FrstPosition - 1;
				}
			}
			GetComponent<NavMeshAgent>().destination = World4_FrstPos[FrstPosition].position;
			PlayerPrefs.SetInt("FrstPos", FrstPosition);
		}
	}

	void Update()
	{
		RObo_Health_Bar.transform.localScale = new Vector3(Heath, 1, 1);
		if (ViphexHealth <= 0 && !Once)
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Destroy>().enabled = true;
			RObo_Health_Bar.gameObject.SetActive(false);
			ShootingDist = Vector3.Distance(gameObject.transform.position, guns.transform.position);
			PlayerPrefs.SetInt("Died", PlayerPrefs.GetInt("Died") + 1);
			// As for the drone robot: closer than 50 scores 200, farther scores 300 and counts as a
			// distance shot.
			if (ShootingDist < 50)
			{
				PlayerPrefs.SetInt("FinalScore", PlayerPrefs.GetInt("FinalScore") + 200);
			}
			if (ShootingDist > 50)
			{
				PlayerPrefs.SetInt("FinalScore", PlayerPrefs.GetInt("FinalScore") + 300);
				PlayerPrefs.SetInt("distanceShot", PlayerPrefs.GetInt("distanceShot") + 1);
			}
			Once = true;
		}
	}

	void OnTriggerEnter(Collider Other)
	{
		if (Other.gameObject.tag == "Wall")
		{
			// As for the drone robot: the wall breaks it up with no kill counted, vibrates the
			// device and adds 0.216 to the slider.
			gameObject.GetComponent<Destroy>().enabled = true;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			Handheld.Vibrate();
			GameObject.Find("Slider").GetComponent<UISlider>().value += 0.216f;
			RObo_Health_Bar.gameObject.SetActive(false);
		}
	}
}
