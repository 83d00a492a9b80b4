using UnityEngine;

/// <summary>
/// The exit prompt. Controller_MainMenu sets is_show_prompt when Escape is pressed on the main menu,
/// and the prompt panel is active exactly while it is true. is_active_menu asks Controller_MainMenu
/// to bring the main panel back.
/// </summary>
public class gamelogic_engine : MonoBehaviour 
{
	public static bool is_show_prompt;
	public static bool is_active_menu;

	GameObject exitPrompt;

	void Start ()
	{
		exitPrompt 		= GameObject.Find("UI Root/ExitPrompt");

		is_show_prompt 	= false;
		NGUITools.SetActive(exitPrompt, false);
	}

	void Update ()
	{
		NGUITools.SetActive(exitPrompt, is_show_prompt);
	}

	public void Clicked_ExitYes()
	{
		Application.Quit();
	}

	public void Clicked_ExitNo()
	{
		is_show_prompt = false;
		is_active_menu = true;
	}
}
