using UnityEngine;

/// <summary>
/// Viphex robot: shows its health bar and, once its health is gone, breaks up and scores the kill
/// by distance, as the drone robot does.
/// </summary>
public class Viphex_Nav : MonoBehaviour
{
	public int ViphexHealth;
	public float Heath;
	public GameObject RObo_Health_Bar;
	public GameObject guns;
	public float ShootingDist;
	bool Once;

	void Start()
	{
		guns = GameObject.Find("Main_gun_holder");
		Once = false;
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
}
