/*
 * Shows short texts on the lower message sprite that Start finds. ShowLowerMessage stops its
 * animation, sets the child label's text and replays the animation. ShowMidMessage does nothing.
 */
using UnityEngine;

public class Controller_Message : MonoBehaviour 
{
	GameObject lowerMessage;

	void Start ()
	{
		lowerMessage 		= GameObject.Find("UI Root/MessageCentre/Sprite_LowerMessage");
	}

	void Update () 
	{
	}

	public void ShowMidMessage(string mesg)
	{

	}

	public void ShowLowerMessage(string mesg)
	{
		lowerMessage.animation.Stop();

		lowerMessage.transform.FindChild("message").transform.GetComponent<UILabel>().text 	= mesg;
		lowerMessage.animation.Play("showLowerMessage");
	}


}
