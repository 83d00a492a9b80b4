// Stand-in for the Android activity com.mobi.apps.main.MainActivity (Java) that Controller_MainMenu calls
// for the Google+ button: the call prints one line and keeps its state; nothing is shown.
using System;

namespace com.mobi.apps.main
{
	public class MainActivity
	{
		public static MainActivity ctx = new MainActivity();

		public bool googlePlusButtonShown;

		public void showGooglePlusButton(bool show)
		{
			googlePlusButtonShown = show;
			Console.WriteLine("android: Google+ button " + (show ? "shown" : "hidden"));
		}
	}
}
