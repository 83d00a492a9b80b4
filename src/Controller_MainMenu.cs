/*
 * Runs the main menu scene: a carousel of six options (about, play, sound, achievements, licences,
 * help) in which a centre button and its previous and next neighbours are relabelled on each
 * scroll, plus submenu panels that are swapped in and out with NGUITools.SetActive. currentMenu is
 * the shared state, and nearly every handler checks it first, so only the visible panel reacts.
 * Escape in Update steps back from a submenu, or opens and closes the exit prompt. Calls through
 * the Android activity's static ctx show or hide ads and the plus-one button as panels change.
 * Mouse drags, read by InputHandler and judged by MakeCalculation, scroll the carousel in the same
 * way as the prev and next buttons.
 */
using UnityEngine;

public class Controller_MainMenu : MonoBehaviour 
{
	/// <summary>
	/// Menu ids. currentMenu holds one of them. EXIT_MENU means the main panel is hidden and
	/// gamelogic_engine.is_show_prompt has been set for the exit prompt.
	/// </summary>
	const byte MAIN_MENU = 1;
	const byte ACHI_MENU = 2;
	const byte ABOUT_MENU = 3;
	const byte LICE_MENU = 4;
	const byte HELP_MENU = 5;
	const byte LOAD_MENU = 6;
	const byte EXIT_MENU = 7;
	const byte NONE = 99;

	GameObject button_Current;
	GameObject button_Prev;
	GameObject button_Next;

	/// <summary>
	/// 1-based page index into the children Lic_1 to Lic_9 of the licence panel. The next and prev
	/// handlers clamp it to that range.
	/// </summary>
	byte currentLicenceShow = 1;

	/// <summary>
	/// Carousel state as 1-based option ids that wrap over 1..totalOptionButton. At start, Play (2)
	/// is in the centre, with About (1) on the left and Sound (3) on the right. IncOption and
	/// DecOption keep the three ids consecutive modulo 6.
	/// </summary>
	byte totalOptionButton 		= 6;
	byte currentOptionButton	= 2;
	byte prevOptionButton 		= 1;
	byte nextOptionButton 		= 3;


	GameObject gameObject_MainMenu;
	GameObject gameObject_AboutMenu;
	GameObject gameObject_AchieMenu;
	GameObject gameObject_LicenseMenu;
	GameObject gameObject_HelpMenu;
	GameObject gameObject_LoadMenu;

	/// <summary>
	/// Label on the achievements panel. SetDefaultText_Achie and the Clicked_Achieve_N handlers
	/// write into it.
	/// </summary>
	UILabel achievementDetail;
	byte currentMenu;
	byte switchToMenu;

	float touch_StartTime 		= 0;
	float touch_EndTime			= 0;

	Vector2 touch_StartPos;
	Vector2 touch_EndPos;


	/// <summary>
	/// Seconds accumulated by UpdateTime each frame. It stamps the start and end times of a drag.
	/// </summary>
	float currentTime 			= 0;

	/// <summary>
	/// This initial value is replaced in Start by 10% of the screen width.
	/// </summary>
	float touchThreshhold_X		= 0.05f * Screen.width;
	bool is_login;
	/// <summary>
	/// Number of licences unlocked, as read from Controller_AchieManager.GetLice. Pages up to this
	/// number get their Background child hidden.
	/// </summary>
	int totalLicence			= 1;

	GameObject staticValuesObject;
	GameObject PrivacyPolicyPromt;
	GameObject ResetScrollView;
	
	void Start()
	{
		// Each native call looks up the activity class and its static ctx object. The using blocks
		// dispose both Java references right after the call.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
				ctx.Call ("setAdLayout", 1, 0);
			}
		}

		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx1 = jc.GetStatic<AndroidJavaObject> ("ctx")){
				ctx1.Call ("hideAds", false);
			}
		}

		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
				ctx.Call("hideplusOneButton", false);
			}
		}

		// Records the current scene and game state in shared static values that other scripts
		// read.
		Controller_StaticValues.currentLoadedScene 	= 4;
		Controller_StaticValues.currentGameState 	= 5;

		// All panels are looked up while still active, before the SetActive(false) calls below.
		// GameObject.Find does not return inactive objects.
		gameObject_MainMenu 	= GameObject.Find("UI Root/MainMenu");
		gameObject_AboutMenu 	= GameObject.Find("UI Root/AboutMenu");
		gameObject_AchieMenu 	= GameObject.Find("UI Root/Achievment");
		gameObject_LicenseMenu	= GameObject.Find("UI Root/LicenseMenu");
		gameObject_HelpMenu 	= GameObject.Find("UI Root/HelpMenu");
		gameObject_LoadMenu 	= GameObject.Find("UI Root/LoadingMenu");

		PrivacyPolicyPromt 		= GameObject.Find("UI Root/privacy_policy_prompt");
		ResetScrollView      	= GameObject.Find("UI Root/privacy_policy_prompt/Draggable/LagPosition/DragTilt/Panel/Quest Log/Scroll Bar");   

		achievementDetail 		= GameObject.Find("UI Root/Achievment/Detail").transform.GetComponent<UILabel>();

		// Example: on a 1080-pixel-wide screen, a drag must move more than 108 pixels sideways to
		// scroll the carousel.
		touchThreshhold_X		= 0.1f * Screen.width;

		button_Current			= GameObject.Find("UI Root/MainMenu/Butons_MainMenu/Button_Current");
		button_Prev				= GameObject.Find("UI Root/MainMenu/Butons_MainMenu/Button_Prev");
		button_Next				= GameObject.Find("UI Root/MainMenu/Butons_MainMenu/Button_Next");

		// Hides every submenu and the privacy prompt, so only the main panel is visible on entry.
		NGUITools.SetActive(gameObject_AboutMenu, false);
		NGUITools.SetActive(gameObject_AchieMenu, false);
		NGUITools.SetActive(gameObject_LicenseMenu, false);
		NGUITools.SetActive(gameObject_HelpMenu, false);
		NGUITools.SetActive(gameObject_LoadMenu, false);
		NGUITools.SetActive(PrivacyPolicyPromt, false);

		currentMenu = MAIN_MENU;

		// Draws the initial carousel labels from the option ids set in the field initialisers.
		ChangeTexture();

		staticValuesObject = GameObject.Find ("Controller_StaticValues");                     
		// The music source lives on the persistent Controller_StaticValues object. It may be
		// absent, so every use of it is null-checked.
		if (staticValuesObject != null) {                                                    
			staticValuesObject.audio.volume = 0.4f;
		}    

	}

	/// <summary>
	/// Hides ads while the privacy prompt is open and resets its scroll bar to the start.
	/// OnprivacyBackClick and Escape bring the ads back.
	/// </summary>
	public void OnPrivacyClick()
	{
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
				ctx.Call("hideAds", true);
			}
		}
		NGUITools.SetActive(PrivacyPolicyPromt, true);
		ResetScrollView.GetComponent<UIScrollBar>().value = 0.0f;
	}

	public void OnprivacyBackClick()                                                                
	{ 
		
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			
			{
			using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
					ctx.Call("hideAds", false);
				}}
		
		NGUITools.SetActive(PrivacyPolicyPromt, false);                              
		
	}
	/// <summary>
	/// The time is updated before input, so a drag that ends this frame is stamped with the current
	/// time.
	/// </summary>
	void Update()
	{
		UpdateTime();

		InputHandler();

		// Escape closes the privacy prompt first, whatever currentMenu is. Only when the prompt is
		// closed does currentMenu choose the step back.
		if(Input.GetKeyDown(KeyCode.Escape) == true)
		{
						if (NGUITools.GetActive (PrivacyPolicyPromt) == true) 

						{
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
						{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
							ctx.Call("hideAds", false);
						}
					}


							NGUITools.SetActive (PrivacyPolicyPromt, false);	
						}


		else if(currentMenu == MAIN_MENU)
			{
				// Main menu to exit prompt: hides the main panel, raises the prompt flag for
				// gamelogic_engine, hides ads and asks the activity to show its plus-one button.
				currentMenu 		= EXIT_MENU;

				NGUITools.SetActive(gameObject_MainMenu, false);
				gamelogic_engine.is_show_prompt = true;

				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideAds", true);
					}
				}
				using(AndroidJavaClass jc = new AndroidJavaClass("com.mobi.apps.main.MainActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("showGooglePlusButton", true);
					}
				}

			}
			else if(currentMenu == EXIT_MENU)
			{
				// A second Escape drops the prompt. Setting is_active_menu makes the block below,
				// in the same frame, re-show the main panel and the ads.
				currentMenu 		= MAIN_MENU;
				gamelogic_engine.is_show_prompt = false;

				gamelogic_engine.is_active_menu = true;

				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideplusOneButton", false);
					}
				}
			}
			else if(currentMenu == ACHI_MENU)
			{
				Clicked_Back_AchieMenu();
			}
			else if(currentMenu == ABOUT_MENU)
			{
				Clicked_Back_AboutMenu();
			}
			else if(currentMenu == LICE_MENU)
			{
				// Leaving licences by Escape also re-shows ads, which Clicked_Back_LiceMenu does
				// not do by itself.
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideAds", false);
					}
				}
				Clicked_Back_LiceMenu();
			}
			else if(currentMenu == HELP_MENU)
			{
				Clicked_Back_HelpMenu();
			}
		}

		// Other scripts can also set this flag, for example from the exit prompt, to bring the
		// main panel back, with the ads that the exit prompt hid; it is cleared here so the panel
		// is restored only once.
		if(gamelogic_engine.is_active_menu){
			gamelogic_engine.is_active_menu = false;
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
					ctx.Call("hideAds", false);
				}
			}
			NGUITools.SetActive(gameObject_MainMenu, true);
			currentMenu = MAIN_MENU;
		}
	}

	void UpdateTime()
	{
		currentTime += Time.deltaTime;
	}

	/// <summary>
	/// Switches to the loading panel and sets the tutorial flag. Moving to LOAD_MENU stops the
	/// other click handlers from acting. The garage scene is loaded 0.5 s later through Invoke,
	/// with the loading panel on screen meanwhile.
	/// </summary>
	public void Clicked_Play()
	{
		if(currentMenu == MAIN_MENU)
		{
			NGUITools.SetActive(gameObject_MainMenu, false);
			NGUITools.SetActive(gameObject_LoadMenu, true);

			Controller_StaticValues.showTut 	= true;
			currentMenu = LOAD_MENU;

			Invoke("LoadGarage", 0.5f);
		}
	}

	void LoadGarage()
	{
		Application.LoadLevel("Scene_Garage");
	}

	/// <summary>
	/// Asks the activity whether the player is signed in and keeps the answer in is_login. If not
	/// signed in, it starts sign-in; otherwise it opens the leaderboards.
	/// </summary>
	public void Clicked_Facebook()
	{
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
				is_login = ctx.Call<bool>("isLogin");
			}

		}

		if (is_login == false) {
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
					ctx.Call("onSignInButtonClicked");
				}
			}
		}
		else{
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("onShowLeaderboardsRequested");
					}
				}
			}
	}

	/// <summary>
	/// Hands a fixed share message to the activity's ShareOption. The string it returns is ignored.
	/// </summary>
	public void Clicked_Share()
	{
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
				ctx.Call<string>("ShareOption", " Beat me on'City Taxi Game' -https://play.google.com/store/apps/details?id=com.example.citytaxigame");
			}

		}
	}

	/// <summary>
	/// Acts on the option in the centre of the carousel, and only on the main menu. Each case first
	/// hides the plus-one button. Case 4 also hides ads, which Clicked_Back_AchieMenu shows again.
	/// </summary>
	public void Clicked_CurrentButton()
	{
		if(currentMenu == MAIN_MENU){
			switch(currentOptionButton)
			{
			case 1:
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideplusOneButton", true);
					}
				}
				Clicked_About();
				break;

			case 2:
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideplusOneButton", true);
					}
				}
				Clicked_Play();
				break;


			case 3:
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideplusOneButton", true);
					}
				}
				Clicked_Sound();
				break;

			case 4:
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideplusOneButton", true);

					}
				}
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideAds", true);
					}
				}
				Clicked_Achievment();
				break;


			case 5:
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideplusOneButton", true);
					}
				}
				Clicked_License();
				break;

			case 6:
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
						ctx.Call("hideplusOneButton", true);
					}
				}
				Clicked_Help();
				break;
			}
		}

	}

	/// <summary>
	/// Resets the detail text before asking Controller_AchieManager to open the achievements, so no
	/// earlier selection is left showing.
	/// </summary>
	public void Clicked_Achievment()
	{
		if(currentMenu == MAIN_MENU)
		{
			NGUITools.SetActive(gameObject_MainMenu, false);
			NGUITools.SetActive(gameObject_AchieMenu, true);

			currentMenu 		= ACHI_MENU;
			SetDefaultText_Achie();   

			GameObject.Find("Controller_AchieManager").transform.GetComponent<Controller_AchieManager>().OpenAchie();
		}
	}

	/// <summary>
	/// Toggles isSound between 1 and 0 and starts or stops the music to match. It saves the choice
	/// through SetPrefab_isSound, then redraws the carousel so the sound icon updates in whichever
	/// slot holds option 3.
	/// </summary>
	public void Clicked_Sound()
	{
		if(Controller_StaticValues.isSound == 1)
		{
			Controller_StaticValues.isSound = 0;
			if(staticValuesObject != null)
				staticValuesObject.audio.Stop();
		}
		else
		{
			Controller_StaticValues.isSound = 1;
			if(staticValuesObject != null)
				staticValuesObject.audio.Play();
		}

		Controller_StaticValues.SetPrefab_isSound();

		ChangeTexture();
	}

	/// <summary>
	/// Always opens on page 1. It reads the unlocked count before ShowLicence uses it.
	/// </summary>
	public void Clicked_License()
	{
		if(currentMenu == MAIN_MENU)
		{
			NGUITools.SetActive(gameObject_MainMenu, false);
			NGUITools.SetActive(gameObject_LicenseMenu, true);

			currentMenu 		= LICE_MENU;

			currentLicenceShow	= 1;
			totalLicence		= GameObject.Find("Controller_AchieManager").transform.GetComponent<Controller_AchieManager>().GetLice();
			ShowLicence();
		}
	}

	public void Clicked_NextLicence()
	{
		if(currentMenu == LICE_MENU)
		{
			currentLicenceShow ++;

			// The upper clamp matches the last child, Lic_9. Pressing next on page 9 leaves it on
			// 9.
			if(currentLicenceShow > 9)
				currentLicenceShow = 9;

			ShowLicence();
		}
	}

	public void Clicked_PrevLicence()
	{
		if(currentMenu == LICE_MENU)
		{
			currentLicenceShow --;

			// The byte goes from 1 to 0 and is clamped back to 1, so pressing prev on the first
			// page keeps it there.
			if(currentLicenceShow < 1)
				currentLicenceShow = 1;

			ShowLicence();
		}		
	}

	/// <summary>
	/// Activates only Lic_{currentLicenceShow} and deactivates the other eight. If the page is
	/// within totalLicence, its Background child is hidden. Example: with totalLicence 3, page 2
	/// shows without Background, while page 5 keeps its Background as it is; this method never
	/// re-enables it.
	/// </summary>
	void ShowLicence()
	{
		for(int i = 1; i < 10; i++)
		{
			if(currentLicenceShow == i){
				NGUITools.SetActive(gameObject_LicenseMenu.transform.FindChild("Lic_" + i).gameObject, true);
				if(totalLicence >= currentLicenceShow)
					NGUITools.SetActive(gameObject_LicenseMenu.transform.FindChild("Lic_" + i).transform.FindChild("Background").gameObject, false);
			}			
			else
				NGUITools.SetActive(gameObject_LicenseMenu.transform.FindChild("Lic_" + i).gameObject, false);
		}
	}

	public void Clicked_About()
	{
		if(currentMenu == MAIN_MENU)
		{
			NGUITools.SetActive(gameObject_MainMenu, false);
			NGUITools.SetActive(gameObject_AboutMenu, true);

			currentMenu = ABOUT_MENU;
		}
		
	}

	public void Clicked_Help()
	{
		if(currentMenu == MAIN_MENU)
		{
			NGUITools.SetActive(gameObject_MainMenu, false);
			NGUITools.SetActive(gameObject_HelpMenu, true);

			currentMenu = HELP_MENU;
		}		
	}

	/// <summary>
	/// Routes the back button by currentMenu. In LOAD_MENU or EXIT_MENU nothing happens.
	/// </summary>
	public void Clicked_Back()
	{
		switch(currentMenu)
		{
		case MAIN_MENU:
			Clicked_Back_MainMenu();
			break;
		case ACHI_MENU:
			Clicked_Back_AchieMenu();
			break;
		case ABOUT_MENU:
			Clicked_Back_AboutMenu();
			break;
		case LICE_MENU:
			Clicked_Back_LiceMenu();
			break;
		case HELP_MENU:
			Clicked_Back_HelpMenu();
			break;
		}
	}

	public void Clicked_Back_MainMenu()
	{

	}

	public void Clicked_Back_AboutMenu()
	{
		if(currentMenu == ABOUT_MENU)
		{
			NGUITools.SetActive(gameObject_AboutMenu, false);
			NGUITools.SetActive(gameObject_MainMenu, true);

			currentMenu = MAIN_MENU;
		}
	}

	/// <summary>
	/// Also re-shows the ads that carousel option 4 hid on entry.
	/// </summary>
	public void Clicked_Back_AchieMenu()
	{
		if(currentMenu == ACHI_MENU)
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject ctx = jc.GetStatic<AndroidJavaObject> ("ctx")){
					ctx.Call("hideAds", false);
				}
			}
			NGUITools.SetActive(gameObject_AchieMenu, false);
			NGUITools.SetActive(gameObject_MainMenu, true);

			currentMenu = MAIN_MENU;
		}
	}

	public void Clicked_Back_LiceMenu()
	{
		if(currentMenu == LICE_MENU)
		{
			NGUITools.SetActive(gameObject_LicenseMenu, false);
			NGUITools.SetActive(gameObject_MainMenu, true);

			currentMenu = MAIN_MENU;
		}
	}

	public void Clicked_Back_HelpMenu()
	{
		if(currentMenu == HELP_MENU)
		{
			NGUITools.SetActive(gameObject_HelpMenu, false);
			NGUITools.SetActive(gameObject_MainMenu, true);

			currentMenu = MAIN_MENU;
		}		
	}


	void SetDefaultText_Achie()
	{
		achievementDetail.text 	= "Press Any Achievment to see details. ";

	}

	/// <summary>
	/// Each Clicked_Achieve_N puts the fixed title and goal of achievement tile N into the detail
	/// label.
	/// </summary>
	public void Clicked_Achieve_1()
	{
		achievementDetail.text 	= "SMART RIDER - Travel 1000 km";
	}

	public void Clicked_Achieve_2()
	{
		achievementDetail.text 	= "CRAZY RUNNER - Travel 10,000 km";
	}

	public void Clicked_Achieve_3()
	{
		achievementDetail.text 	= "AMAZING RUN - Travel 50,000 km";
	}

	public void Clicked_Achieve_4()
	{
		achievementDetail.text 	= "DOWNTOWN CHASER - Travel 1,00,000 km";
	}

	public void Clicked_Achieve_5()
	{
		achievementDetail.text 	= "LITTLE WRECKER - Make 50 Car Crashes";
	}

	public void Clicked_Achieve_6()
	{
		achievementDetail.text 	= "ROAD SLAMMER - Make 100 Car Crashes";
	}

	public void Clicked_Achieve_7()
	{
		achievementDetail.text 	= "DEMOLISHER - Make 500 Car Crashes";
	}

	public void Clicked_Achieve_8()
	{
		achievementDetail.text 	= "DOWNTOWN CRUSHER - Make 1000 Car Crashes";
	}

	public void Clicked_Achieve_9()
	{
		achievementDetail.text 	= "FIRST MEAT - Make 10 Successful Customer Drop.";
	}

	public void Clicked_Achieve_10()
	{
		achievementDetail.text 	= "TOWN TRAVELLER - Make 50 Successful Customer Drop.";
	}

	public void Clicked_Achieve_11()
	{
		achievementDetail.text 	= "PEOPLES\' CHOICE - Make 500 Successful Customer Drop.";
	}

	public void Clicked_Achieve_12()
	{
		achievementDetail.text 	= "DOWNTOWN CHAUFFEUR - Make 1000 Successful Customer Drop.";
	}

	public void Clicked_Achieve_13()
	{
		achievementDetail.text 	= "LAUNCH 800 - Unlock 1st Engine";
	}

	public void Clicked_Achieve_14()
	{
		achievementDetail.text 	= "LATINO HEAT - Unlock 2nd Engine";
	}

	public void Clicked_Achieve_15()
	{
		achievementDetail.text 	= "BULL DOG - Unlock 3rd Engine";
	}

	public void Clicked_Achieve_16()
	{
		achievementDetail.text 	= "HOT STREAK - Unlock 4th Engine";
	}

	//***********************************************************
	// Scroll

	public void Clicked_Prev()
	{
		// The carousel scrolls only while the main menu is active. The same gate protects drags,
		// which call DecOption and IncOption directly.
		if(currentMenu == MAIN_MENU)
		{
			DecOption();
		}
	}

	public void Clicked_Next()
	{
		if(currentMenu == MAIN_MENU)
		{
			IncOption();
		}
	}

	/// <summary>
	/// Maps each slot's option id to a sprite name. For option 3, the sprite depends on isSound. An
	/// id outside 1..6 leaves that slot's sprite unchanged. The method then replays the centre
	/// button's "Button" animation.
	/// </summary>
	void ChangeTexture()
	{
		switch(currentOptionButton)
		{
		case 1:
			button_Current.transform.GetComponent<UISprite>().spriteName = "About us";
			break;
			
		case 2:
			button_Current.transform.GetComponent<UISprite>().spriteName = "play";
			break;
		case 3:
			if(Controller_StaticValues.isSound == 1)
				button_Current.transform.GetComponent<UISprite>().spriteName = "Sound On";
			else
				button_Current.transform.GetComponent<UISprite>().spriteName = "no-sound";
			break;
		case 4:
			button_Current.transform.GetComponent<UISprite>().spriteName = "Achivement";
			break;
		case 5:
			button_Current.transform.GetComponent<UISprite>().spriteName = "Licence";
			break;
		case 6:
			button_Current.transform.GetComponent<UISprite>().spriteName = "Help";
			break;
		}

		// Runs i from 1 to totalOptionButton inclusive. It enables only the Detail_i sprite that
		// matches the centre option.
		for(int i = 1; i < totalOptionButton + 1; i++)
		{
			if(currentOptionButton == i)
			{
				GameObject.Find("UI Root/MainMenu/Butons_MainMenu/Button_Current/Detail_"+i).transform.GetComponent<UISprite>().enabled = true;
			}
			else
				GameObject.Find("UI Root/MainMenu/Butons_MainMenu/Button_Current/Detail_"+i).transform.GetComponent<UISprite>().enabled = false;
		}



		switch(prevOptionButton)
		{
		case 1:
			button_Prev.transform.GetComponent<UISprite>().spriteName = "About us";
			break;
			
		case 2:
			button_Prev.transform.GetComponent<UISprite>().spriteName = "play";
			break;
		case 3:
			if(Controller_StaticValues.isSound == 1)
				button_Prev.transform.GetComponent<UISprite>().spriteName = "Sound On";
			else
				button_Prev.transform.GetComponent<UISprite>().spriteName = "no-sound";
			break;
		case 4:
			button_Prev.transform.GetComponent<UISprite>().spriteName = "Achivement";
			break;
		case 5:
			button_Prev.transform.GetComponent<UISprite>().spriteName = "Licence";
			break;
		case 6:
			button_Prev.transform.GetComponent<UISprite>().spriteName = "Help";
			break;
		}


		switch(nextOptionButton)
		{
		case 1:
			button_Next.transform.GetComponent<UISprite>().spriteName = "About us";
			break;
			
		case 2:
			button_Next.transform.GetComponent<UISprite>().spriteName = "play";
			break;
		case 3:
			if(Controller_StaticValues.isSound == 1)
				button_Next.transform.GetComponent<UISprite>().spriteName = "Sound On";
			else
				button_Next.transform.GetComponent<UISprite>().spriteName = "no-sound";
			break;
		case 4:
			button_Next.transform.GetComponent<UISprite>().spriteName = "Achivement";
			break;
		case 5:
			button_Next.transform.GetComponent<UISprite>().spriteName = "Licence";
			break;
		case 6:
			button_Next.transform.GetComponent<UISprite>().spriteName = "Help";
			break;
		}

		button_Current.animation.Play("Button");
	}

	/// <summary>
	/// Shifts the carousel one step forward. Example: (prev, current, next) = (1, 2, 3) becomes (2,
	/// 3, 4).
	/// </summary>
	void IncOption()
	{
		prevOptionButton		= currentOptionButton;
		currentOptionButton		= nextOptionButton;
		nextOptionButton 		= (byte)(nextOptionButton + 1);

		// Wraps past the last option. With current 5 and next 6, next becomes 7 and then 1, giving
		// (5, 6, 1).
		if(nextOptionButton > totalOptionButton)
			nextOptionButton	= 1;

		ChangeTexture();
	}

	/// <summary>
	/// Shifts the carousel one step back. Example: (1, 2, 3) becomes (6, 1, 2).
	/// </summary>
	void DecOption()
	{
		nextOptionButton		= currentOptionButton;
		currentOptionButton		= prevOptionButton;
		// With prev at 1, the byte becomes 0 and the check below wraps it to totalOptionButton
		// (6).
		prevOptionButton 		= (byte)(prevOptionButton - 1);
		
		if(prevOptionButton < 1)
			prevOptionButton	= totalOptionButton;
		
		ChangeTexture();
	}

	/// <summary>
	/// A press stores the start position and time. The release stores the end and calls
	/// MakeCalculation.
	/// </summary>
	void InputHandler()
	{
		// Touch Input Handling
		if(Input.touchCount > 0 && Input.touchCount < 1)
		{
			Touch touch = Input.GetTouch(0);
			
			switch(touch.phase)
			{
			case TouchPhase.Began:
				touch_StartPos 		= touch.position;
				touch_StartTime		= currentTime;
				
				break;
				
			case TouchPhase.Ended:
				touch_EndPos = touch.position;
				touch_EndTime = currentTime;
				MakeCalculation();				
				break;
			}
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			touch_StartPos 		= Input.mousePosition;
			touch_StartTime		= currentTime;
		}
		else if (Input.GetMouseButtonUp(0))
		{
			touch_EndPos = Input.mousePosition;
			touch_EndTime = currentTime;
			MakeCalculation();	
		}		
	}
	
	/// <summary>
	/// Only horizontal movement counts, and vertical movement is ignored. With a 108-pixel
	/// threshold, a drag of diff.x −150 scrolls forward with IncOption, +150 scrolls back with
	/// DecOption, and a 50-pixel move, such as an ordinary tap, does nothing.
	/// </summary>
	void MakeCalculation()
	{
		Vector2 diff = touch_EndPos - touch_StartPos;
		
		// Swipping left or rigth
		if(diff.x < -touchThreshhold_X || diff.x > touchThreshhold_X)
		{
			if(diff.x < -touchThreshhold_X)
			{
				IncOption();
			}
			else
			{
				DecOption();
			}
		}
	}
}
