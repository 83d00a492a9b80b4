// Stand-in for the app's Android activity com.games.apps.main.MainPanelActivity (Java) with its ad, sign-in,
// leaderboard, share and plus-one services: each call prints one line saying what it did and keeps its state;
// nothing is shown or sent.
using System;

namespace com.games.apps.main
{
	public class MainPanelActivity
	{
		public static MainPanelActivity ctx = new MainPanelActivity();

		public int[] adLayout;
		public bool adsShown;
		public bool plusOneShown;
		public bool signedIn;
		public bool leaderboardsShown;
		public string sharedText;

		public void setAdLayout(int first, int second)
		{
			adLayout = new int[] { first, second };
			Console.WriteLine("android: ad layout set to " + first + ", " + second);
		}

		public void hideAds(bool hide)
		{
			adsShown = !hide;
			Console.WriteLine("android: ads " + (hide ? "hidden" : "shown"));
		}

		public void hideplusOneButton(bool hide)
		{
			plusOneShown = !hide;
			Console.WriteLine("android: plus-one button " + (hide ? "hidden" : "shown"));
		}

		public bool isLogin()
		{
			Console.WriteLine("android: " + (signedIn ? "signed in" : "not signed in"));
			return signedIn;
		}

		public void onSignInButtonClicked()
		{
			signedIn = true;
			Console.WriteLine("android: sign-in asked for, now signed in");
		}

		public void onShowLeaderboardsRequested()
		{
			leaderboardsShown = true;
			Console.WriteLine("android: leaderboards shown");
		}

		public string ShareOption(string text)
		{
			sharedText = text;
			Console.WriteLine("android: share sheet opened with \"" + text + "\"");
			return text;
		}
	}
}
