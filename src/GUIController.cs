/*
 * Runs the menu and in-level interface of a Unity maze game. It switches panels on and off, keeps
 * the mute and control-scheme choices in PlayerPrefs, greys out or blocks level buttons based on
 * stored score keys, and loads scenes by build index after a half-second delay. Most screens also
 * call named methods on the Android current activity. Public one-string methods such as the
 * *_CallBack ones update the static strings Hei and YunYingShang, or act on a popup or a level.
 * Those two strings then decide whether gift popups appear and whether a level button loads at
 * once. A level press goes through Load_ID_Level, which either loads the scene or opens the
 * controls panel when no scheme has been chosen yet.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUIController : MonoBehaviour {
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; Hei_CallBack replaces it. "0" lets every
	/// level button load directly. "2" together with YunYingShang "1" turns on the gift popups, and
	/// any value other than "2" makes Pause_Button call ShowAD_PauseBai_OnClink.
	/// </summary>
	public static string Hei="0";
	/// <summary>
	/// Static and kept across scenes; YunYS_CallBack replaces it. At "1" the level buttons load
	/// even when Hei is not "0". Any other value shows Video_Btn in non-menu scenes and sends
	/// Load_ID_NextLevel through the native video call.
	/// </summary>
	public static string YunYingShang="2";

	/// <summary>
	/// Receives the texture that TuPian downloads.
	/// </summary>
	public RawImage a;
	/// <summary>
	/// Filled by QieGe from a '|'-separated string and indexed by the static counter i.
	/// </summary>
	string[] imageUrls;

	public GameObject Neitui_obj;
	/// <summary>
	/// Static, so the position in imageUrls survives scene reloads; NeiTui_CallBack advances it and
	/// TuPian can set it back to 0.
	/// </summary>
	public static int i=0;

	public GameObject Exit_ChooseObj;
	public Button Exit_Btn;
	public Button Exit_close;

	public GameObject Arrow_RightObj;
	public Button Arrow_Right_Btn;
	public Button Arrow_Right_close;

	public GameObject Arrow_LeftObj;
	public Button Arrow_Left_Btn;
	public Button Arrow_Left_close;

	public GameObject HS_Obj;
	public Button HS_Btn;
	public Button HS_Close;

	public GameObject Open_ControlsObj;
	public Button Open_ControlsBtn;
	public Button Open_ControlsClose;

	public GameObject Panel_Start;
	public GameObject Panel_ChooseLevel1;
	public GameObject Panel_ChooseLevel2;
	public GameObject Panel_Rate;
	public GameObject Panel_HS;
	public GameObject Panel_Random;
	public GameObject Panel_BMR;
	public GameObject Panel_BCR;
	public GameObject Panel_3DM3;
	public GameObject Panel_Birthday;
	public GameObject Panel_Mazecraft;
	public GameObject Panel_Controls;
	public GameObject Panel_Controls_Menu;
	public GameObject Panel_Exit;
	public GameObject Panel_Credits;
	public GameObject Panel_CreditsImage;
	public GameObject Panel_Pause;
	public GameObject OnScreen_GUI;
	public GameObject Button_Mute, Button_UnMute;
	public GameObject LoadingScreen;
	public Image ControlsJoystick, ControlsSwipe;
	/// <summary>
	/// Page-one and page-two level buttons that LevelUnlockLogic darkens while their prerequisite
	/// score key is missing.
	/// </summary>
	public Image button_level_2s01,button_level_3s01,button_level_4s01,button_level_5s01;
	public Image button_level_2s02,button_level_3s02,button_level_4s02,button_level_5s02;
	public Text l01s01,l02s01,l03s01,l04s01,l05s01,lminecraft_s01,lbirthday_s01;               //标准模式
	public Text l01s02,l02s02,l03s02,l04s02,l05s02;                 //平面地图
	/// <summary>
	/// Holds the AsyncOperation of the most recent LoadALevel call.
	/// </summary>
	private AsyncOperation async;

	/// <summary>
	/// Level flags set by the level buttons and unlock callbacks and never cleared in this class,
	/// so they reset only when a scene load recreates this component. Choose_Level reads them in a
	/// fixed order.
	/// </summary>
	private bool level1 = false;
	private bool level2=false;
	private bool level3=false;
	private bool level4=false;
	private bool level5=false;
	private bool levelmazecraft = false; 
	private bool levelbirthday = false;
	private bool levelrandom=false;
	private bool level1_2 = false;
	private bool level2_2 = false;
	private bool level3_2 = false;
	private bool level4_2 = false;
	private bool level5_2 = false;
	/// <summary>
	/// Build index of the active scene, set in Start. Index 0 is treated as the menu by
	/// Mute_Sound_Lvls and Controls_Setup, and 13 as the random level.
	/// </summary>
	private int currentLevelID;

	public GameObject UltimateJoystick_Obj, Jump_Joy, Jump_Swipe;
	public UltimateController _UltimateController;
	public SwipeManager _SwipeManager;
	public animationsMaze _animationsMaze;
	public SmoothFollowWithCameraBumper _SmoothFollowWithCameraBumper;
	public SmoothFollowM3 _SmoothFollowM3;

	/// <summary>
	/// Static handle for other scripts. Each Awake overwrites it, so it points at the controller of
	/// the latest loaded scene.
	/// </summary>
	public static GUIController Instance;

	public GameObject LevelGift_Obj;
	public Button Level_giftBtn;
	public Button Level_close;
	public GameObject PauseGift_Obj;
	public Button pause_giftBtn;
	public Button pause_close;

	void Awake()
	{
		// Assigned before the native call, so Instance is set even if the bridge call throws.
		Instance= this;
		// Every native call in this class follows this pattern: read the static currentActivity
		// from UnityPlayer, then call a named Java method on it. The using blocks release both JNI
		// references right after the call.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("Hei_OnClick");
		}
	}

	public void Hei_CallBack(string num)
	{
		// Stores the string as is, with no check. Any value but "0" stops direct level loads
		// unless YunYingShang is "1".
		Hei=num;
	}
	public void YunYS_CallBack(string num)
	{
		YunYingShang=num;
	}

	public void QieGe(string str)
	{
		// Split keeps empty entries, so "x||y" gives three entries with an empty middle one, and a
		// string with no '|' gives a one-element array.
		imageUrls = str.Split(new char[]{ '|'});
	}
	/// <summary>
	/// Coroutine that reports the index being shown to the activity, downloads imageUrls[i] with
	/// WWW and puts the result on the RawImage.
	/// </summary>
	IEnumerator TuPian()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			// i+"" passes the index as a string; for example, 0 becomes "0".
			currentActivity.Call("NeiTexture_OnClick", i+"");
		}


		// Indexes imageUrls with the static counter i. A callback that arrives before QieGe has
		// filled imageUrls, or with i past its end, throws here.
		WWW www = new WWW (imageUrls[i]);
		
		// Suspends until the request finishes while frames keep running, so i can change in the
		// meantime.
		yield return www;
		
		a.texture = www.texture;
		// This check runs only after the download finishes. By then NeiTui_CallBack has already
		// incremented i, so it compares the incremented index against the last slot of imageUrls.
		if (i == imageUrls.Length -1)
		{
			// After this reset, the next NeiTui_CallBack requests imageUrls[0] again.
			i = 0;
		}
	}
	public void RawImage_OnClick()
	{
		// Debug log only.
		print ("1111");
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("NeiDian_OnClick");
		}
	}

	/// <summary>
	/// StartCoroutine runs TuPian up to its first yield before returning. So the native call and
	/// the WWW request use the old value of i, and the increment below happens afterwards. Example:
	/// with i at 0, imageUrls[0] is requested, then i becomes 1 before the download completes.
	/// </summary>
	public void NeiTui_CallBack(string str)
	{
		// Replaces imageUrls with the '|'-separated pieces of str. An empty str still yields one
		// empty piece.
		QieGe (str);
		StartCoroutine (TuPian());
		i++;
	}

	private void Start ()
	{
		if (GUIController.YunYingShang != "1") {
			if (SceneManager.GetActiveScene().name != "menu") {
				// Requires an active object named "Canvas" with a child "Video_Btn" in every
				// non-menu scene. Find returns null otherwise, and the chained call throws.
				GameObject.Find ("Canvas").transform.Find ("Video_Btn").gameObject.SetActive (true);
			}
		}

		// Time.timeScale is global and survives scene loads, so a scene entered from the pause
		// menu would otherwise stay frozen at 0.
		Time.timeScale = 1.0f;
		Application.targetFrameRate = 60; //帧率的设置20~60
		currentLevelID = SceneManager.GetActiveScene().buildIndex;
		// Requests an interstitial load at the start of every scene.
		AdmobMIRETRA_Interstitial._loadInterstitialAd();
		// Only the presence of the "Mute" key matters, not its stored value.
		if (PlayerPrefs.HasKey ("Mute"))
			Mute_Sound_Lvls();

		Controls_Setup ();

		//广告
		if (SceneManager.GetActiveScene().name == "menu") {
			if (Hei == "0") {
				Neitui_obj.SetActive (false);
			} else {
				Neitui_obj.SetActive(false);
			}
		}
		// Runs on every scene start, menu included.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("NeiTui_OnClick");
		}
	}
	
	public void Mute_Sound_Lvls()
	{
		// AudioListener.volume is global. Muting here also carries into later scenes until
		// UnMute_Sound sets it back to 1.
		AudioListener.volume = 0f;
		// The mute buttons are touched only in build index 0; other scenes change the volume
		// alone.
		if(currentLevelID == 0)
		{
			Button_Mute.SetActive(true);
			Button_UnMute.SetActive(false);
		}
	}

	/// <summary>
	/// Picks the control scheme for gameplay scenes. Joystick mode is used only when the
	/// "Controls_Joystick" key exists; with no key at all, swipe mode is chosen.
	/// </summary>
	public void Controls_Setup()
	{
		if (currentLevelID != 0) 
		{
			if (PlayerPrefs.HasKey("Controls_Joystick")) {
				UltimateJoystick_Obj.SetActive(true);
				_SwipeManager.enabled = false;
				_UltimateController.enabled = true;
				_animationsMaze.enabled = true;
				Jump_Joy.SetActive (true);
				Jump_Swipe.SetActive (false);
				_SmoothFollowWithCameraBumper.enabled = false;
				_SmoothFollowM3.enabled = true;
			}
			else {
				UltimateJoystick_Obj.SetActive(false);
				_SwipeManager.enabled = true;
				_UltimateController.enabled = false;
				_animationsMaze.enabled = false;
				Jump_Joy.SetActive (false);
				Jump_Swipe.SetActive (true);
				// In the random level (13), swipe mode leaves both camera follow scripts as they
				// already are.
				if (currentLevelID != 13)
				{
					_SmoothFollowWithCameraBumper.enabled = true;
					_SmoothFollowM3.enabled = false;
				}
			}
		}
		// Runs after the branch above and overrides its jump-button settings, so level 13 hides
		// both jump buttons whichever scheme is stored.
		if (currentLevelID == 13) {
			Jump_Joy.SetActive (false);
			Jump_Swipe.SetActive (false);
		}
	}
	
	public void Open_ExitPanel()
	{
		Panel_Exit.SetActive(true);
		Panel_Start.SetActive(false);

		// Reports the current screen to returnButton.Instance; each panel change below does the
		// same for its own screen.
		returnButton.Instance.ImInExit();
	}

	public void Exit_ExitPanel()
	{
		Panel_Exit.SetActive(false);
		Panel_Start.SetActive(true);

		returnButton.Instance.ImInMainMenu();
	}

	public void Exit_Game()
	{
		
		Application.Quit();
	}

	public void Open_Credits()
	{
		Panel_Credits.SetActive(true);
		Panel_CreditsImage.SetActive(true);
		Panel_Start.SetActive(false);
		
		// Screen logging is skipped when no GoogleAnalytics instance is present; the same guard
		// appears throughout this class.
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Credits Maze");
		}
	}
	
	public void Exit_Credits()
	{
		Panel_Credits.SetActive(false);
		Panel_CreditsImage.SetActive(false);
		Panel_Start.SetActive(true);

		returnButton.Instance.ImInMainMenu();
	}

	public void Menu_Button()
	{

		// Must come before the coroutine. LoadALevel waits with WaitForSeconds, which counts
		// scaled time and would never finish at timeScale 0, the value set by the pause menu.
		Time.timeScale = 1.0f;
		bannerHandler.Instance.Hide_Admob_Banner();
		StartCoroutine (LoadALevel(0));
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			// Runs at once, while the scene load is still waiting out its half second.
			currentActivity.Call("ShowAD_OnClink");
		}
	}

	public void Pause_Button()
	{
		Panel_Pause.SetActive (true);
		OnScreen_GUI.SetActive (false);
		bannerHandler.Instance.Hide_Admob_Banner();
		// Freezes scaled time, which also stops WaitForSeconds coroutines; UI buttons keep
		// working.
		Time.timeScale = 0f;

		if (Hei == "2"&&YunYingShang=="1") {
			PauseGift_Obj.SetActive (true);
		} else {
			PauseGift_Obj.SetActive (false);
		}

		// RemoveAllListeners clears only listeners added in code, not ones set in the Inspector.
		// Without it, each pause would add another delegate, and one tap would make repeated
		// native calls.
		pause_giftBtn.onClick.RemoveAllListeners ();
		pause_giftBtn.onClick.AddListener (delegate() 
		                                       {
			print ("pause Game");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("Gift_Pause_OnClick");
			}
		});

		pause_close.onClick.RemoveAllListeners ();
		pause_close.onClick.AddListener (delegate() 
		                                     {
			PauseGift_Obj.SetActive (false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_OnClink");
			}

		});


		// With Hei at "2", pausing makes no direct native ad call; the gift popup path is used
		// instead.
		if (Hei != "2") {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_PauseBai_OnClink");
			}
		}
	}
	public void GiftPause_CallBack(string name)
	{
		// Whatever string arrives, the popup ends up hidden; the other one-string popup callbacks
		// below follow the same pattern.
		if (name == "0") {
			PauseGift_Obj.SetActive (false);
		} else {
			PauseGift_Obj.SetActive (false);
		}

	}
	public void UnPause_Button()
	{
		// Resumes at a fixed 1.0, not at the scale that was in effect before pausing.
		Time.timeScale = 1.0f;
		OnScreen_GUI.SetActive (true);
		Panel_Pause.SetActive (false);
		bannerHandler.Instance.Show_Admob_Banner();
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}
	
	public void Mute_Sound()
	{
		Button_Mute.SetActive(true);
		Button_UnMute.SetActive(false);
		// Start checks only that this key exists, so the stored text is never read.
		PlayerPrefs.SetString("Mute", "Muting");
		AudioListener.volume = 0f;
	}
	public void UnMute_Sound()
	{
		Button_Mute.SetActive(false);
		Button_UnMute.SetActive(true);
		// Deleting the key, rather than storing another value, is what Start relies on to leave
		// sound on.
		PlayerPrefs.DeleteKey("Mute");
		AudioListener.volume = 1f;
	}
	
	public void Open_ChooseLevel1()
	{

		// Runs before the panel is shown, so locked buttons appear already darkened.
		LevelUnlockLogic();
		Panel_Start.SetActive(false);
		Panel_ChooseLevel1.SetActive(true);
		Panel_ChooseLevel2.SetActive (false);

		returnButton.Instance.ImInChooseLevel();
		// The gift popup and its two buttons are rewired on every visit. The Remove/Add pairs keep
		// one handler per button.
		if (Hei == "2"&&YunYingShang=="1") {
			LevelGift_Obj.SetActive (true);
		} else {
			LevelGift_Obj.SetActive (false);
		}

		Level_giftBtn.onClick.RemoveAllListeners ();
		Level_giftBtn.onClick.AddListener (delegate() 
		                                       {
			
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("Gift_Level_OnClick");
			}
		});

		Level_close.onClick.RemoveAllListeners ();
		Level_close.onClick.AddListener (delegate() 
		                                     {
			LevelGift_Obj.SetActive (false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_OnClink");
			}

		});
	}

	public void GiftLevel_CallBack(string name)
	{
		if (name == "0") {
			LevelGift_Obj.SetActive (false);
		} else {
			LevelGift_Obj.SetActive (false);
		}
	}

	public void Exit_ChooseLevels()
	{
		Panel_Start.SetActive(true);
		Panel_ChooseLevel1.SetActive(false);
		Panel_ChooseLevel2.SetActive (false);
		returnButton.Instance.ImInMainMenu();

		//弹出选择
		if (Hei == "2"&&YunYingShang=="1") {
			Exit_ChooseObj.SetActive (true);
		} else {
			Exit_ChooseObj.SetActive (false);
		}

		Exit_Btn.onClick.RemoveAllListeners ();
		Exit_Btn.onClick.AddListener (delegate() {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ExitChooseLevels_OnClick");
			}
		});

		Exit_close.onClick.RemoveAllListeners ();
		Exit_close.onClick.AddListener (delegate() {
			Exit_ChooseObj.SetActive (false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_OnClink");
			}
			
		});
	}

	public void ExitChooseLevels_CallBack(string num)
	{
		if (num == "0") {
			Exit_ChooseObj.SetActive (false);
		} else {
			Exit_ChooseObj.SetActive (false);
		}
	}
	
	public void Arrow_Right()
	{
		// Page two gets its own unlock pass because its buttons depend on the V2 score keys.
		LevelUnlockLogic();
		Panel_Start.SetActive(false);
		Panel_ChooseLevel1.SetActive(false);
		Panel_ChooseLevel2.SetActive (true);

		//弹出选择
		if (Hei == "2"&&YunYingShang=="1") {
			Arrow_RightObj.SetActive (true);
		} else {
			Arrow_RightObj.SetActive (false);
		}

		Arrow_Right_Btn.onClick.RemoveAllListeners ();
		Arrow_Right_Btn.onClick.AddListener (delegate() {
			print ("youyoubInabain");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("Arrow_Right_OnClick");
			}
		});
		
		Arrow_Right_close.onClick.RemoveAllListeners ();
		Arrow_Right_close.onClick.AddListener (delegate() {
			Arrow_RightObj.SetActive (false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_OnClink");
			}
			
		});
	}

	public void Arrow_Right_CallBack(string num)
	{
		if (num == "0") {
			Arrow_RightObj.SetActive (false);
		} else {
			Arrow_RightObj.SetActive (false);
		}
	}
	
	public void Arrow_Left()
	{
		// Unlike Arrow_Right, this does not call LevelUnlockLogic; page one keeps the colours set
		// when it was last opened.
		Panel_Start.SetActive(false);
		Panel_ChooseLevel1.SetActive(true);
		Panel_ChooseLevel2.SetActive (false);

		if (Hei == "2"&&YunYingShang=="1") {
			Arrow_LeftObj.SetActive (true);
		} else {
			Arrow_LeftObj.SetActive (false);
		}

		Arrow_Left_Btn.onClick.RemoveAllListeners ();
		Arrow_Left_Btn.onClick.AddListener (delegate() {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("Arrow_Left_OnClick");
			}
		});
		
		Arrow_Left_close.onClick.RemoveAllListeners ();
		Arrow_Left_close.onClick.AddListener (delegate() {
			Arrow_LeftObj.SetActive (false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_OnClink");
			}
			
		});
	}

	public void Arrow_Left_CallBack(string num)
	{
		if (num == "0") {
			Arrow_LeftObj.SetActive (false);
		} else {
			Arrow_LeftObj.SetActive (false);
		}
	}
	
	public void Open_Rate_URL()
	{
		// Opens a store page with Application.OpenURL; the Open_*_URL methods below work the same
		// way.
		Application.OpenURL("market://details?id=com.lorrorix.Maze");
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("User rated Maze");
		}
	}
	
	public void Open_Rate()
	{
		Panel_Start.SetActive(false);
		Panel_Rate.SetActive(true);
		returnButton.Instance.ImInRate();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Rate Maze");
		}

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}
	
	public void Exit_Rate()
	{
		Panel_Start.SetActive(true);
		Panel_Rate.SetActive(false);
		returnButton.Instance.ImInMainMenu();

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}
	
	public void Open_HS()
	{
		Panel_Start.SetActive(false);
		Panel_HS.SetActive(true);
		// Fills the score texts in the same frame the panel becomes active.
		HS_Results();
		returnButton.Instance.ImInHS();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("High Scores Local Maze");
		}


		if (Hei == "2"&&YunYingShang=="1") {
			HS_Obj.SetActive (true);
		} else {
			HS_Obj.SetActive (false);
		}

		HS_Btn.onClick.RemoveAllListeners ();
		HS_Btn.onClick.AddListener (delegate() {
			print ("HS_Obj_--------");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("HS_OnClink");
			}
		});
		
		HS_Close.onClick.RemoveAllListeners ();
		HS_Close.onClick.AddListener (delegate() {
			HS_Obj.SetActive (false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_OnClink");
			}
			
		});
	}

	public void HS_CallBack(string num)
	{
		if (num == "0") {
			HS_Obj.SetActive (false);
		} else {
			HS_Obj.SetActive (false);
		}
	}
	
	public void Exit_HS()
	{
		Panel_Start.SetActive(true);
		Panel_HS.SetActive(false);
		returnButton.Instance.ImInMainMenu();

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}
	
	public void Open_Random()
	{
		Panel_ChooseLevel2.SetActive(false);
		Panel_Random.SetActive(true);
		returnButton.Instance.ImInRandom();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Random icon Maze");
		}
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}
	
	public void Exit_Random()
	{
		Panel_ChooseLevel2.SetActive(true);
		Panel_Random.SetActive(false);
		returnButton.Instance.ImInChooseLevel();

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}

	public void Open_BMR()
	{
		Panel_ChooseLevel2.SetActive(false);
		Panel_BMR.SetActive(true);
		returnButton.Instance.ImInBMR();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("BMR icon Maze");
		}
	}
	
	public void Exit_BMR()
	{
		Panel_ChooseLevel2.SetActive(true);
		Panel_BMR.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
	}
	
	public void Open_BMR_URL()
	{
		Application.OpenURL("market://details?id=com.lorrorix.BlockyMotoRacing");
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("BMR URL Maze");
		}
	}

	public void Open_BCR()
	{
		Panel_ChooseLevel2.SetActive(false);
		Panel_BCR.SetActive(true);
		returnButton.Instance.ImInBCR();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("BCR icon Maze");
		}
	}
	
	public void Exit_BCR()
	{
		Panel_ChooseLevel2.SetActive(true);
		Panel_BCR.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
	}

	public void Open_BCR_URL()
	{
		Application.OpenURL("market://details?id=com.lorrorix.BlockyCarRacer");
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("BCR URL Maze");
		}
	}

	public void Open_3DM3()
	{
		Panel_ChooseLevel1.SetActive(false);
		Panel_3DM3.SetActive(true);
		returnButton.Instance.ImInM3();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Maze3 AD Maze");
		}
	}
	
	public void Exit_3DM3()
	{
		Panel_ChooseLevel1.SetActive(true);
		Panel_3DM3.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
	}

	public void Open_3DM3_URL()
	{
		Application.OpenURL("market://details?id=com.lorrorix.Maze3");
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Maze3 GP store Maze");
		}
	}

	public void Open_Birthday()
	{
		Panel_ChooseLevel1.SetActive(false);
		Panel_Birthday.SetActive(true);
		returnButton.Instance.ImInBirthday();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Birthday icon Maze");
		}
	}
	
	public void Exit_Birthday()
	{
		Panel_ChooseLevel1.SetActive(true);
		Panel_Birthday.SetActive(false);
		returnButton.Instance.ImInChooseLevel();

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}

	}

	/// <summary>
	/// Opens no URL. It only makes the native GiftBirth_JieSuo_OnClick call.
	/// </summary>
	public void Open_FB_URL()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("GiftBirth_JieSuo_OnClick");
		}
	}

	public void JieSuo_Birth_CallBack(string name)
	{
		// Only "0" unlocks the birthday level and loads build index 6; any other string does
		// nothing.
		if (name == "0") {
			levelbirthday = true;
			Load_ID_Level(6);
		}
	}

	public void Open_Mazecraft()
	{
		Panel_ChooseLevel1.SetActive(false);
		Panel_Mazecraft.SetActive(true);
		returnButton.Instance.ImInMazecraft();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Minecraft Icon Maze");
		}
	}
	
	public void Exit_Mazecraft()
	{
		Panel_ChooseLevel1.SetActive(true);
		Panel_Mazecraft.SetActive(false);
		returnButton.Instance.ImInChooseLevel();

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}

	/// <summary>
	/// Makes the native GiftMazecraft_JieSuo_OnClick call; JieSuo_Mazecraft_CallBack handles a "0"
	/// reply string.
	/// </summary>
	public void Open_Mazecraft_VideoAd()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("GiftMazecraft_JieSuo_OnClick");
		}
	}

	public void JieSuo_Mazecraft_CallBack(string name)
	{
		// "0" sets levelmazecraft and goes through Load_ID_Level(7). If no control scheme is
		// stored yet, the controls panel opens instead.
		if (name == "0") {
			levelmazecraft = true;
			Load_ID_Level(7);
		}
	}
	
	public void Controls_Joystick()
	{
		// Each scheme setter deletes the other key, so at most one of the two keys exists after
		// either call. Only the keys' presence is ever tested.
		PlayerPrefs.SetString("Controls_Joystick", "cojo");
		PlayerPrefs.DeleteKey("Controls_Swipe");
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Controls Joystick Maze");
		}
	}
	
	public void Controls_Swipe()
	{
		PlayerPrefs.SetString("Controls_Swipe", "cosw");
		PlayerPrefs.DeleteKey("Controls_Joystick");
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Controls Swipe Maze");
		}
	}
	
	/// <summary>
	/// Also opened by the loaders below when no control scheme has been chosen.
	/// </summary>
	public void Open_Controls()
	{
		Panel_Controls.SetActive(true);
	}
	
	public void Exit_Controls()
	{
		Panel_Controls.SetActive(false);
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}
	
	public void Open_Controls_Menu()
	{
		Panel_Start.SetActive(false);
		Panel_Controls_Menu.SetActive(true);
		returnButton.Instance.ImInControls();
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Controls menu Maze");
		}
		if (Hei == "2"&&YunYingShang=="1") {
			Open_ControlsObj.SetActive (true);
		} else {
			Open_ControlsObj.SetActive (false);
		}
		
		Open_ControlsBtn.onClick.RemoveAllListeners ();
		Open_ControlsBtn.onClick.AddListener (delegate() {
			print ("Open_ControlsBtn======");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("Open_Controls_OnClink");
			}
		});

		Open_ControlsClose.onClick.RemoveAllListeners ();
		Open_ControlsClose.onClick.AddListener (delegate() {
			Open_ControlsObj.SetActive (false);
			
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShowAD_OnClink");
			}
			
		});

	}

	public void Open_Controls_CallBack(string num)
	{
		if (num == "0") {
			Open_ControlsObj.SetActive (false);
		} else {
			Open_ControlsObj.SetActive (false);
		}
	}
	
	public void Exit_Controls_Menu()
	{
		Panel_Start.SetActive(true);
		Panel_Controls_Menu.SetActive(false);
		returnButton.Instance.ImInMainMenu();

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}

	public void Chceck_Controls_Setup()
	{
		// Highlights the chosen scheme and dims the other. When neither key exists, both colours
		// stay unchanged.
		if (PlayerPrefs.HasKey ("Controls_Joystick")) {
			ControlsJoystick.color = new Color(0.16f, 1.00f, 0.79f, 1.00f);
			ControlsSwipe.color = new Color(0.6f, 0.16f, 1.00f, 1.00f);

		} else if (PlayerPrefs.HasKey ("Controls_Swipe")) {
			ControlsSwipe.color = new Color(0.16f, 1.00f, 0.79f, 1.00f);
			ControlsJoystick.color = new Color(0.6f, 0.16f, 1.00f, 1.00f);
		}
	}

	void HS_Results()
	{
		// GetString returns an empty string for a missing key, so an unplayed level shows only its
		// label. These display keys contain "String", unlike the keys that LevelUnlockLogic tests.
		string l01s1 = PlayerPrefs.GetString("0HScoreStringHedge");
		string l02s1 = PlayerPrefs.GetString("0HScoreString");
		string l03s1 = PlayerPrefs.GetString("0HScoreStringRainy");
		string l04s1 = PlayerPrefs.GetString("0HScoreStringCircle");
		string l05s1 = PlayerPrefs.GetString ("0HScoreStringVolcano");
		string lbs1 = PlayerPrefs.GetString("0HScoreStringBirthday");
		string lms1 = PlayerPrefs.GetString("0HScoreStringMinecraft");
		string l01s2 = PlayerPrefs.GetString("0HScoreString0V2");
		string l02s2 = PlayerPrefs.GetString("0HScoreString1V2");
		string l03s2 = PlayerPrefs.GetString("0HScoreString2V2");
		string l04s2 = PlayerPrefs.GetString("0HScoreString3V2");
		string l05s2 = PlayerPrefs.GetString("0HScoreString4V2");

		l01s01.text = "关卡 1 ... " + l01s1;
		l02s01.text = "关卡 2 ... " + l02s1;
		l03s01.text = "关卡 3 ... " + l03s1;
		l04s01.text = "关卡 4 ... " + l04s1;
		l05s01.text = "关卡 5 ... " + l05s1;
		lminecraft_s01.text = "生日关卡... " + lbs1;
		lbirthday_s01.text = "终极逃生 ... " + lms1;
		l01s02.text = "1. 蓝色通道 ... " + l01s2;
		l02s02.text = "2. 金色大道 ... " + l02s2;
		l03s02.text = "3. 玻璃隧道 ... " + l03s2;
		l04s02.text = "4. 科学之路 ... " + l04s2;
		l05s02.text = "5. 科莫斯逃亡 ... " + l05s2;
	}

	/// <summary>
	/// Unlike Load_ID_Level, this shows no interstitial. Without a stored scheme it sets
	/// levelmazecraft, opens the controls panel and hides the selection panels, so Choose_Level can
	/// later pick the pending level from the flags.
	/// </summary>
	public void Load_Level_After_VideoAd(int levelID)
	{
		if (PlayerPrefs.HasKey("Controls_Joystick") || PlayerPrefs.HasKey("Controls_Swipe")) {
			StartCoroutine (LoadALevel(levelID));
		} else {
			levelmazecraft = true;
			Open_Controls();
			Panel_Random.SetActive (false);
			Panel_ChooseLevel1.SetActive (false);
			Panel_ChooseLevel2.SetActive (false);
			Panel_Mazecraft.SetActive (false);
		}
	}

	public void Load_Level_Fail_VideoAd(int levelID)
	{
		if (PlayerPrefs.HasKey("Controls_Joystick") || PlayerPrefs.HasKey("Controls_Swipe")) {

			// Same as Load_Level_After_VideoAd, except an interstitial is shown before loading.
			AdmobMIRETRA_Interstitial._showInterstitial ();
			StartCoroutine (LoadALevel(levelID));
		} else {
			levelmazecraft = true;
			Open_Controls();
			Panel_Random.SetActive (false);
			Panel_ChooseLevel1.SetActive (false);
			Panel_ChooseLevel2.SetActive (false);
			Panel_Mazecraft.SetActive (false);
		}
	}

	public void Load_ID_NextLevel()
	{
		// When YunYingShang is not "1", nothing loads here; the load waits for
		// ShowVideoAD_CallBack to receive "0". For example, from build index 4 either path loads
		// index 5.
		if (GUIController.YunYingShang != "1") {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject> ("currentActivity"))
			{
				currentActivity.Call ("Show_VideoAD_OnClink");
			}
		} else {
			AdmobMIRETRA_Interstitial._showInterstitial ();
			StartCoroutine (LoadALevel (currentLevelID + 1));
		}
	}

	public void ShowVideoAD_CallBack(string num)
	{
		// Any string other than "0" leaves the player in the current scene.
		if (num == "0") {
			AdmobMIRETRA_Interstitial._showInterstitial ();
			StartCoroutine (LoadALevel (currentLevelID + 1));
		}
	}


	public void Load_ID_SameLevel()
	{
		// Reloads the active scene by its own build index. The native call below runs at once,
		// during the coroutine's half-second wait.
		AdmobMIRETRA_Interstitial._showInterstitial ();
		StartCoroutine(LoadALevel(currentLevelID));

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowAD_OnClink");
		}
	}
	
	/// <summary>
	/// The shared level gate. If either scheme key exists, an interstitial is shown and the load
	/// starts. Otherwise the controls panel opens and the selection panels hide, so the level flag
	/// set by the caller stays pending.
	/// </summary>
	public void Load_ID_Level(int levelID)
	{
		if (PlayerPrefs.HasKey("Controls_Joystick") || PlayerPrefs.HasKey("Controls_Swipe")) {

			AdmobMIRETRA_Interstitial._showInterstitial ();
			StartCoroutine (LoadALevel(levelID));
		} else {
			Open_Controls();
			Panel_Random.SetActive (false);
			Panel_ChooseLevel1.SetActive (false);
			Panel_ChooseLevel2.SetActive (false);
		}
	}
	
	public IEnumerator LoadALevel(int index)
	{
		// Scaled time: at timeScale 0 this never finishes, which is why the callers reset
		// timeScale first.
		yield return new WaitForSeconds(0.5f);
		async = SceneManager.LoadSceneAsync(index);
		// Shown after the async load has started. The coroutine belongs to this component, which
		// the new scene replaces.
		LoadingScreen.SetActive (true);
	}
	
	/// <summary>
	/// Loads the first set flag in this order. For example, if level3 and level1_2 are both true,
	/// build index 3 loads. Mazecraft alone goes through Load_Level_After_VideoAd and skips the
	/// interstitial.
	/// </summary>
	public void Choose_Level()
	{
		if (level1) {
			Load_ID_Level(1);
		} else if (level2) {
			Load_ID_Level (2);
		} else if (level3) {
			Load_ID_Level (3);
		} else if (level4) {
			Load_ID_Level (4);
		} else if (level5) {
			Load_ID_Level (5);
		} else if (levelmazecraft) {
			Load_Level_After_VideoAd (7);
		} else if (levelbirthday) {
			Load_ID_Level (6);
		} else if (level1_2) {
			Load_ID_Level (8);
		} else if (level2_2) {
			Load_ID_Level (9);
		} else if (level3_2) {
			Load_ID_Level (10);
		} else if (level4_2) {
			Load_ID_Level (11);
		} else if (level5_2) {
			Load_ID_Level (12);
		} else if (levelrandom) {
			Load_ID_Level (13);
		}
	}
	
	/// <summary>
	/// Only ever sets buttons grey (0.44); it never restores a colour. Buttons whose key exists
	/// keep whatever colour they already have.
	/// </summary>
	public void LevelUnlockLogic()
	{
		if(!PlayerPrefs.HasKey("0HScoreHedge"))
		{
			button_level_2s01.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}

		if(!PlayerPrefs.HasKey("0HScore"))
		{
			button_level_3s01.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}

		if(!PlayerPrefs.HasKey("0HScoreRainy"))
		{
			button_level_4s01.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}

		if(!PlayerPrefs.HasKey("0HScoreCircle"))
		{
			button_level_5s01.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}

		if(!PlayerPrefs.HasKey("0HScore0V2"))
		{
			button_level_2s02.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}
		
		if(!PlayerPrefs.HasKey("0HScore1V2"))
		{
			button_level_3s02.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}
		
		if(!PlayerPrefs.HasKey("0HScore2V2"))
		{
			button_level_4s02.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}
		
		if(!PlayerPrefs.HasKey("0HScore3V2"))
		{
			button_level_5s02.color = new Color(0.44f, 0.44f, 0.44f, 1.00f);
		}
	}
	
	/// <summary>
	/// Sets the flag first, so Choose_Level can still find it if nothing loads now. Hei "0" loads
	/// directly; otherwise only YunYingShang "1" loads. The numbered buttons below repeat this
	/// rule.
	/// </summary>
	public void Level1_button()
	{
		level1 = true;
		if (Hei != "0") {
			if (YunYingShang == "1") {
				Load_ID_Level (1);
			}
		} else {
			Load_ID_Level (1);
		}
	}
	public void Level2_button()
	{
		// Level 2 requires the "0HScoreHedge" key. Without it, the press neither sets the flag nor
		// loads anything.
		if(PlayerPrefs.HasKey("0HScoreHedge"))
		{
			level2 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (2);
				}
			} else {
				Load_ID_Level (2);
			}
		}
	}
	public void Level3_button()
	{
		if(PlayerPrefs.HasKey("0HScore"))
		{
			level3 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (3);
				}
			} else {
				Load_ID_Level (3);
			}
		}
	}
	public void Level4_button()
	{
		if(PlayerPrefs.HasKey("0HScoreRainy"))
		{
			level4 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (4);
				}
			} else {
				Load_ID_Level (4);
			}
		}
	}
	public void Level5_button()
	{
		if(PlayerPrefs.HasKey("0HScoreCircle"))
		{
			level5 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (5);
				}
			} else {
				Load_ID_Level (5);
			}
		}
	}

	public void Level6_button() 
	{
		levelbirthday = true;
		if (Hei != "0") {
			if (YunYingShang == "1") {
				Load_ID_Level (6);
			}
		} else {
			Load_ID_Level (6);
		}
	}

	public void Level7_button()
	{
		// Either key unlocks Mazecraft. With neither key, the Mazecraft panel opens instead of
		// loading build index 7.
		if (PlayerPrefs.HasKey ("AdFinished") || PlayerPrefs.HasKey("Admob_craft"))
		{
			levelmazecraft = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (7);
				}
			} else {
				Load_ID_Level (7);
			}
		}
		else
		{
			Open_Mazecraft();
		}
	}

	public void Level1_2_button()
	{
		level1_2 = true;
		if (Hei != "0") {
			if (YunYingShang == "1") {
				Load_ID_Level (8);
			}
		} else {
			Load_ID_Level (8);
		}
	}
	
	public void Level2_2_button()
	{
		// Page-two levels are chained the same way. Each needs the V2 key of the level before it,
		// and build indexes 9 to 12 follow on from index 8 for the first page-two level.
		if(PlayerPrefs.HasKey("0HScore0V2"))
		{
			level2_2 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (9);
				}
			} else {
				Load_ID_Level (9);
			}
		}
	}
	
	public void Level3_2_button()
	{
		if(PlayerPrefs.HasKey("0HScore1V2"))
		{
			level3_2 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (10);
				}
			} else {
				Load_ID_Level (10);
			}
		}
	}
	
	public void Level4_2_button()
	{
		if(PlayerPrefs.HasKey("0HScore2V2"))
		{
			level4_2 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (11);
				}
			} else {
				Load_ID_Level (11);
			}
		}
	}
	
	public void Level5_2_button()
	{
		if(PlayerPrefs.HasKey("0HScore3V2"))
		{
			level5_2 = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (12);
				}
			} else {
				Load_ID_Level (12);
			}
		}
	}

	/// <summary>
	/// Never loads by itself; only a "0" sent to JieSuo_Random_CallBack unlocks and loads the
	/// random level.
	/// </summary>
	public void Level_random_button() 
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("GiftRandom_JieSuo_OnClick");
		}
	}

	public void JieSuo_Random_CallBack(string name)
	{
		// Applies the same Hei and YunYingShang rule as the level buttons before loading build
		// index 13.
		if (name == "0") {
			levelrandom = true;
			if (Hei != "0") {
				if (YunYingShang == "1") {
					Load_ID_Level (13);
				}
			} else {
				Load_ID_Level (13);
			}
		}
	}
}
