/*
 * Runs a tutorial screen. Three buttons each show their own pointer and panel and hide the other
 * two. Escape or Abort returns to the menu scene, and Start mutes the background track when
 * BgMusic is nonzero.
 */
using UnityEngine;

public class BootcampScript : MonoBehaviour 
{
public GameObject HowtoShootDisplay;
public GameObject CallBackDisplay;
public GameObject WeaponSwitchDisplay;

public GameObject pointer1;
public GameObject pointer2;
public GameObject pointer3;

public GameObject WeaponSwitchAnim;

bool HowtoShooted;
bool CallBacked;
bool WeaponSwitched;

bool AnimActivated;
float AnimStartTime;
public GameObject BootCAMP_bG;





void Start () 
{

   if(PlayerPrefs.GetInt("BgMusic") == 0)
         {
			BootCAMP_bG.GetComponent<AudioSource>().audio.mute = false;  
          }
          else
          {
        	BootCAMP_bG.GetComponent<AudioSource>().audio.mute = true;
          }

}



void Update () 
{
    if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("new_menu_Page");
	}

	AnimStartTime += Time.deltaTime;
	// Floor makes this trigger when the timer reaches 3.0, not 2.4: floor(2.99) = 2 is not above
	// 2.4, but floor(3.0) = 3 is.
	if(Mathf.Floor(AnimStartTime) > 2.4f)
	{
	AnimStartTime = 0.0f;
	AnimActivated = true;
	}
}

/// <summary>
/// The flags are assigned just before they are tested, so each call shows the shooting panel and
/// pointer 1 and hides the other panels and the switch animation.
/// </summary>
public void HowtoShoot()
{

	 HowtoShooted = true;
	 CallBacked = false;
	 WeaponSwitched = false;

	if(HowtoShooted == true && CallBacked == false && WeaponSwitched == false)
	{
		pointer1.SetActive(true);

		pointer2.SetActive(false);
		pointer3.SetActive(false);

		HowtoShootDisplay.SetActive(true);
		CallBackDisplay.SetActive(false);
		WeaponSwitchDisplay.SetActive(false);
		WeaponSwitchAnim.SetActive(false);
	}
	else
	{
		HowtoShootDisplay.SetActive(false);
	}
}

public void CallBack()
{
	HowtoShooted = false;
	WeaponSwitched = false;
	CallBacked = true;
	if(CallBacked == true)
	{
		pointer2.SetActive(true);

		pointer1.SetActive(false);
		pointer3.SetActive(false);

		CallBackDisplay.SetActive(true);
		WeaponSwitchDisplay.SetActive(false);
		HowtoShootDisplay.SetActive(false);
		WeaponSwitchAnim.SetActive(false);
	}
	else
	{
		CallBackDisplay.SetActive(false);
	}
}

/// <summary>
/// Only this panel also enables WeaponSwitchAnim; the other two buttons turn that animation off.
/// </summary>
public void WeaponSwitch()
{
	HowtoShooted = false;
	CallBacked = false;
	WeaponSwitched = true;

	if(WeaponSwitched == true)
	{
		pointer3.SetActive(true);

		pointer2.SetActive(false);
		pointer1.SetActive(false);

		HowtoShootDisplay.SetActive(false);
		CallBackDisplay.SetActive(false);
		WeaponSwitchDisplay.SetActive(true);
		WeaponSwitchAnim.SetActive(true);
	}
	else
	{
		WeaponSwitchAnim.SetActive(false);
		WeaponSwitchDisplay.SetActive(false);
	}
}

public void Abort()
{
Application.LoadLevel("new_menu_Page");
}
}
