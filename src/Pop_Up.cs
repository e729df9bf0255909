/*
 * On level 4, slides a popup to the centre and pauses the game; level4_Popup slides it off to x
 * 1877 and resumes.
 */
using UnityEngine;

public class Pop_Up : MonoBehaviour
{
	public GameObject Level4_pop;

	private void Start()
	{
		if (PlayerPrefs.GetInt("LevelNum") == 4)
		{
			SpringPanel.Begin(Level4_pop, Vector3.zero, 3f);
			Time.timeScale = 0f;
		}
	}

	private void Update()
	{
	}

	public void level4_Popup()
	{
		SpringPanel.Begin(Level4_pop, new Vector3(1877f, 0f, 0f), 3f);
		Time.timeScale = 1f;
	}
}
