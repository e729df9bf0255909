/*
 * Drives the world-select scroll screen. Start finds the UIGrid and the five World_n objects, then
 * shows earned medals and unlocks level buttons up to PlayerPrefs "FinalLevelNum". Each frame
 * Update reads a digit from the name of the centred page. It scales that page's background up and
 * shrinks and reverses the tweens of its neighbours.
 */
using UnityEngine;

public class ScrollSelect : MonoBehaviour {
	
	int CurrNo;
	GameObject[] WorldItems;

	public GameObject UiGrid;
	// Use this for initialization
	void Start () 
	{
		WorldItems = new GameObject[5];
		UiGrid = GameObject.Find ("UIGrid");
		// Expects scene objects World_0 to World_4; a missing one leaves a null slot.
		for (int n = 0; n < 5; n++) 
		{
			WorldItems[n]= GameObject.Find("World_" + n);
		}
		MedalDisplay (PlayerPrefs.GetInt ("FinalLevelNum"));


		Unlocking (PlayerPrefs.GetInt ("FinalLevelNum"));

	}
	public void MedalDisplay(int FinalMedalDisplay)
	{
		// For each level i up to the given one, the Medal1 to MedalN sprites under LevelButt_i are
		// raised to depth 2, where N is PlayerPrefs "Medals" + i. For example, Medals2 = 3 shows
		// three medals on button 2.
		for (int i = 1; i <= FinalMedalDisplay; i++)
		{
			for (int j = 1; j <= PlayerPrefs.GetInt ("Medals" + i); j++)
			{
				GameObject.Find("LevelButt_" + i).transform.FindChild("Medal" + j).GetComponent<UISprite>().depth = 2;
			}
		}
	}


	public void Unlocking(int UnlockedLevel)
	{
		for (int p = 1; p <= UnlockedLevel; p++)
		{
			// Hides the sprite on child 4 of every button from level 1 up to UnlockedLevel.
			GameObject.Find("LevelButt_" + p).transform.GetChild(4).GetComponent<UISprite>().enabled = false;
			}			
		
	}
	//scrollstop function to assisgn a function to scroll display
	public void ScrollStop()
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		//developer key to test
		if (Input.GetKeyDown (KeyCode.A)) 
		{
			ScrollStop();
		}

		//detect the current(middle page) item
		CurrNo = int.Parse (UiGrid.GetComponent<UICenterOnChild> ().centeredObject.name.Substring (6, 1));

		//Display Respective backgounds - when swiping
		for (int i = 0; i < 5; i++) 
		{
			// CurrNo comes from the character at index 6 of the centred child's name, so a name
			// like "World_2" gives 2.
			if(i == CurrNo)
			{
				TweenScale.Begin(GameObject.Find(WorldItems[i].gameObject.name + "/BgPanel/UISprite1"), 1f, new Vector3(1,1,1));
				// Neighbours exist only within 0 to 4, hence these checks before using i - 1 and i
				// + 1.
				if(i != 0)
				{
					GameObject.Find(WorldItems[i - 1].gameObject.name + "/LevelSelectPanel/LevelSelctBg").GetComponent<TweenScale>().PlayReverse();
					GameObject.Find(WorldItems[i - 1].gameObject.name + "/LevelSelectPanel/LevelSelctBg").GetComponent<TweenColor>().PlayReverse();

					GameObject.Find(WorldItems[i - 1].gameObject.name + "/BgPanel/UISprite1").GetComponent<TweenAlpha>().PlayReverse(); 
					TweenScale.Begin(GameObject.Find(WorldItems[i - 1].gameObject.name + "/BgPanel/UISprite1"), 1f, new Vector3(0.5f,0.5f,0.5f));
				}
				if(i != 4)
				{
					GameObject.Find(WorldItems[i + 1].gameObject.name + "/LevelSelectPanel/LevelSelctBg").GetComponent<TweenScale>().PlayReverse();
					GameObject.Find(WorldItems[i + 1].gameObject.name + "/LevelSelectPanel/LevelSelctBg").GetComponent<TweenColor>().PlayReverse();

					GameObject.Find(WorldItems[i + 1].gameObject.name + "/BgPanel/UISprite1").GetComponent<TweenAlpha>().PlayReverse();
					TweenScale.Begin(GameObject.Find(WorldItems[i + 1].gameObject.name + "/BgPanel/UISprite1"), 1f, new Vector3(0.5f,0.5f,0.5f));
				}
			}
		}
	}



	public void BaseButt(){
		//this loads first scene
		Application.LoadLevel ("new_menu_Page");
	}
}
