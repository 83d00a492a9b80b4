using UnityEngine;

/// <summary>
/// Reads the progress that the game's other scenes store in PlayerPrefs: Achieve_1..Achieve_16 hold 1
/// where unlocked, and totalLicence counts the unlocked licence pages.
/// </summary>
public class Controller_AchieManager : MonoBehaviour 
{
	/// <summary>
	/// Shows the locked Background of each achievement that is not unlocked and hides the others.
	/// The Achievment panel must be active, because GameObject.Find does not return inactive objects.
	/// </summary>
	public void OpenAchie()
	{
		GameObject achieMenu 	= GameObject.Find("UI Root/Achievment");

		for(int i = 1; i < 16 + 1; i++)
		{
			bool unlocked 		= PlayerPrefs.GetInt("Achieve_" + i) == 1;
			NGUITools.SetActive(achieMenu.transform.FindChild("Achieve_" + i).transform.FindChild("Background").gameObject, !unlocked);
		}
	}

	/// <summary>
	/// One licence is unlocked from the start, as in the menu's own starting value.
	/// </summary>
	public int GetLice()
	{
		return PlayerPrefs.GetInt("totalLicence", 1);
	}
}
