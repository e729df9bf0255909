/*
 * Drives the options screen. Update reads the "BgMusic" and "Music" PlayerPrefs flags every frame,
 * mutes the screen's background audio when "BgMusic" is 1, and sets each button's sprite to its
 * muted or normal name. The button handlers only flip those flags.
 */
using UnityEngine;

public class Options_page_Script : MonoBehaviour
{
	public GameObject Sound_Button;
	public GameObject Music_Not_bgSound;
	public GameObject option_Bg_Sound;

	private float sound_Valuem;

	private float Music_valuem;

	private bool Sound_ButtPess;

	private bool Music_Buttpress;

	private void Start()
	{
	}

	private void Update()
	{
		// Escape returns to the menu scene, the same as Abort.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("new_menu_Page");
		}
		if (PlayerPrefs.GetInt("BgMusic") == 1)
		{
			this.option_Bg_Sound.GetComponent<AudioSource>().audio.mute = true;
			Sound_ButtPess = true;
		}
		else
		{
			this.option_Bg_Sound.GetComponent<AudioSource>().audio.mute = false;
			Sound_ButtPess = false;
		}
		if (Sound_ButtPess)
		{
			this.Sound_Button.GetComponent<UISprite>().spriteName = "Sound_Mute";
		}
		if (!Sound_ButtPess)
		{
			this.Sound_Button.GetComponent<UISprite>().spriteName = "Sound";
		}
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			Music_Buttpress = true;
		}
		else
		{
			Music_Buttpress = false;
		}
		if (Music_Buttpress)
		{
			this.Music_Not_bgSound.GetComponent<UISprite>().spriteName = "Music_Mute";
		}
		if (!Music_Buttpress)
		{
			this.Music_Not_bgSound.GetComponent<UISprite>().spriteName = "Music";
		}
	}

	public void Sound_Butt()
	{
		Toggle2();
	}

	/// <summary>
	/// Writes the opposite of the flag Update last read; the sprite and the mute follow on the next
	/// frame.
	/// </summary>
	public void Toggle2()
	{
		if (!Sound_ButtPess)
		{
			Sound_ButtPess = true;
			PlayerPrefs.SetInt("BgMusic", 1);
		}
		else
		{
			Sound_ButtPess = false;
			PlayerPrefs.SetInt("BgMusic", 0);
		}
	}

	public void Music_Butt()
	{
		Toggle1();
	}

	public void Toggle1()
	{
		if (!Music_Buttpress)
		{
			Music_Buttpress = true;
			PlayerPrefs.SetInt("Music", 1);
		}
		else
		{
			Music_Buttpress = false;
			PlayerPrefs.SetInt("Music", 0);
		}
	}

	public void Abort()
	{
		Application.LoadLevel("new_menu_Page");
	}
}
