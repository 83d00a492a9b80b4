using UnityEngine;

/// <summary>
/// Values shared across scenes. isSound is 1 for on and anything else for off; it is loaded from
/// PlayerPrefs in Awake, so the menu draws the stored setting, and the music starts where sound is on.
/// </summary>
public class Controller_StaticValues : MonoBehaviour 
{
	public static int currentLoadedScene;
	public static int currentGameState;
	public static bool showTut;
	public static int isSound 	= 1;

	void Awake ()
	{
		isSound 	= PlayerPrefs.GetInt("isSound", 1);

		if(isSound == 1)
			gameObject.audio.Play();
	}

	public static void SetPrefab_isSound()
	{
		PlayerPrefs.SetInt("isSound", isSound);
	}
}
