/*
 * Starts an asynchronous load, in a coroutine, of the scene named by the PlayerPrefs string
 * "LevelToLoad".
 */
using UnityEngine;
using System.Collections;

public class LoadingRobo : MonoBehaviour 
{

		public string LevelName ; 
		AsyncOperation async;
	// Use this for initialization
		void Start ()
		{
				LevelName  = PlayerPrefs.GetString ("LevelToLoad");

				StartCoroutine (LoadALevel (LevelName));
		}
	
	
		IEnumerator  LoadALevel (string levelName)
		{
				async = Application.LoadLevelAsync (levelName);
				yield return async;
		}
}
