using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void OptionsScreenTogglesSoundAndMusic()
	{
		Options_page_Script options = Make<Options_page_Script>("Options");
		options.Sound_Button = Make<UISprite>("Sound_Button").gameObject;
		options.Music_Not_bgSound = Make<UISprite>("Music_Button").gameObject;
		options.option_Bg_Sound = Make<AudioSource>("option_Bg_Sound").gameObject;
		Frames(1);

		options.Sound_Butt();
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("BgMusic"));
		Assert.True(options.option_Bg_Sound.GetComponent<AudioSource>().mute);
		Assert.Equal("Sound_Mute", options.Sound_Button.GetComponent<UISprite>().spriteName);

		options.Sound_Butt();
		Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("BgMusic"));
		Assert.False(options.option_Bg_Sound.GetComponent<AudioSource>().mute);
		Assert.Equal("Sound", options.Sound_Button.GetComponent<UISprite>().spriteName);

		options.Music_Butt();
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal("Music_Mute", options.Music_Not_bgSound.GetComponent<UISprite>().spriteName);

		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Assert.Equal("new_menu_Page", Application.loadedLevelName);
	}
}
