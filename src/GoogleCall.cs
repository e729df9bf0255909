/*
 * Makes sure one "GooglePlayServices" object and one "ChartboostAdPrefab" object exist. Each is
 * instantiated from Resources only when Find fails, then renamed without the "(Clone)" suffix so
 * later checks match it. Afterwards RoboAssaultPlayService.FunAddOneTime2 is set to true.
 */
using UnityEngine;

public class GoogleCall : MonoBehaviour {
	public GameObject playServi;
	public Object Ads;
	// Use this for initialization
	void Start () {
	
		if(GameObject.Find("GooglePlayServices") == null)
		{
			playServi = (GameObject)Instantiate(Resources.Load("GooglePlayServices"));
			playServi.name = "GooglePlayServices";
		}
		if(GameObject.Find("ChartboostAdPrefab") == null)
		{
			Ads = Instantiate(Resources.Load("ChartboostAdPrefab")) ;
			Ads.name = "ChartboostAdPrefab";
		}
		
		RoboAssaultPlayService.FunAddOneTime2 = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
