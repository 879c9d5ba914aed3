/*
 * Runs xUnit tests of GUIController through Host. The constructor deletes the saved keys the tests
 * touch, resets GUIController's static fields and the volume, sends Console output into a
 * StringWriter and builds a new Host, which loads the menu and runs its first second of frames.
 * Tests send command lines with Run, where each line gets 60 frames, or switch scenes with Load.
 * Printed reads and clears what has been written since its last call. Parallel runs are switched
 * off because every test shares the active scene, the PlayerPrefs file, Console.Out and
 * Time.timeScale.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// GUIController, driven through the scenes that the host builds.
/// </summary>
public class GUIControllerTests {

	/// <summary>
	/// Assert.Equal compares all four floats of the struct exactly, so a colour that prints the
	/// same to two decimals can still fail.
	/// </summary>
	static readonly Color Grey = new Color(0.44f, 0.44f, 0.44f, 1f);
	static readonly Color White = new Color(1f, 1f, 1f, 1f);
	static readonly Color Chosen = new Color(0.16f, 1.00f, 0.79f, 1.00f);
	/// <summary>
	/// Console.SetOut is process-wide, so both Console.WriteLine and MonoBehaviour.print write
	/// here.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	readonly Host host;

	public GUIControllerTests()
	{
		// DeleteKey rewrites PlayerPrefs.txt in the working directory, so a key set by an earlier
		// test does not carry over; keys not in this list do.
		foreach (string key in new[] { "Mute", "Controls_Joystick", "Controls_Swipe", "0HScoreHedge", "Admob_craft", "0HScoreStringHedge" })
			PlayerPrefs.DeleteKey(key);
		// These static fields outlive each Host, so every test sets them again before its menu is
		// built.
		GUIController.Hei = "0";
		GUIController.YunYingShang = "2";
		GUIController.i = 0;
		AudioListener.volume = 1f;
		Console.SetOut(output);
		// Printed then drops what the menu's start wrote, so each test sees only its own output.
		host = new Host();
		Printed();
	}

	/// <summary>
	/// Build puts a new controller in host.gui on every scene build, so a reference kept across a
	/// load still points at the old scene's controller.
	/// </summary>
	GUIController Gui => host.gui;
	string Scene => SceneManager.GetActiveScene().name;

	/// <summary>
	/// Each line is followed by 60 frames, one second of game time at timeScale 1, so a pending
	/// wait of up to a second ends before the next line runs.
	/// </summary>
	void Run(params string[] lines)
	{
		foreach (string line in lines) {
			host.Command(line);
			host.Frames(60);
		}
	}

	/// <summary>
	/// Loads without going through GUIController. One frame is enough because Frames builds the new
	/// scene before it runs that frame, so the new behaviours' Awake and Start run in it.
	/// </summary>
	void Load(int buildIndex)
	{
		SceneManager.LoadSceneAsync(buildIndex);
		host.Frames(1);
	}

	string Printed()
	{
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		return said;
	}

	/// <summary>
	/// The field is looked up by name, so a name with no public field makes GetField return null
	/// and this line throw.
	/// </summary>
	bool Shows(string field)
	{
		return ((GameObject)typeof(GUIController).GetField(field).GetValue(Gui)).activeSelf;
	}

	static string Url(string name, int size)
	{
		string path = Path.Combine(Path.GetTempPath(), name);
		File.WriteAllBytes(path, new byte[size]);
		return "file://" + path;
	}

	[Fact]
	public void StartInTheMenu()
	{
		// With mute saved and time stopped before the menu loads again, the asserts show that the
		// new menu sets timeScale back to 1 and applies the saved mute.
		PlayerPrefs.SetString("Mute", "Muting");
		Time.timeScale = 0f;
		Load(0);
		string said = Printed();
		Assert.Same(Gui, GUIController.Instance);
		Assert.Contains("activity: Hei_OnClick", said);
		Assert.Contains("activity: NeiTui_OnClick", said);
		Assert.Contains("interstitial: loaded", said);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Gui.Button_Mute.activeSelf);
		Assert.False(Gui.Button_UnMute.activeSelf);
	}

	[Fact]
	public void StartInALevel()
	{
		PlayerPrefs.SetString("Controls_Joystick", "cojo");
		Load(1);
		Assert.True(Gui.UltimateJoystick_Obj.activeSelf);
		Assert.True(Gui._UltimateController.enabled);
		Assert.False(Gui._SwipeManager.enabled);
		Assert.True(Gui.Jump_Joy.activeSelf);
		Assert.False(Gui._SmoothFollowWithCameraBumper.enabled);
		Assert.True(host.video.activeSelf);
		GUIController.YunYingShang = "1";
		Load(2);
		Assert.False(host.video.activeSelf);
	}

	[Fact]
	public void RandomLevelHidesBothJumpButtonsAndKeepsItsCameras()
	{
		Load(13);
		Assert.True(Gui._SwipeManager.enabled);
		Assert.False(Gui.Jump_Swipe.activeSelf);
		Assert.False(Gui.Jump_Joy.activeSelf);
		Assert.True(Gui._SmoothFollowM3.enabled);
	}

	[Fact]
	public void HostStateGatesLevelButtons()
	{
		PlayerPrefs.SetString("Controls_Swipe", "cosw");
		// Command parses the argument as an int, because the parameter is an int. The level button
		// leaves the menu only after the second callback also answers 1.
		Run("Hei_CallBack 1", "Level1_button");
		Assert.Equal("menu", Scene);
		Run("YunYS_CallBack 1", "Level1_button");
		Assert.Equal("level1", Scene);
	}

	[Fact]
	public void PromotionImage()
	{
		// The list ends in "|", so splitting it gives a last piece that is empty.
		Run("NeiTui_CallBack " + Url("a.png", 3) + "|" + Url("b.png", 5) + "|");
		Assert.Contains("activity: NeiTexture_OnClick 0", Printed());
		Assert.Equal(3, Gui.a.texture.bytes.Length);
		Run("RawImage_OnClick");
		Assert.Contains("activity: NeiDian_OnClick", Printed());
	}

	[Fact]
	public void PromotionIndexWrapsAtTheLastEmptyPiece()
	{
		string list = Url("a.png", 3) + "|" + Url("b.png", 5) + "|";
		// With two URLs and the empty last piece, three callbacks report indexes 0, 1 and then 0
		// again, so a.png's 3 bytes are what is shown at the end.
		foreach (int index in new[] { 0, 1, 0 }) {
			Run("NeiTui_CallBack " + list);
			Assert.Contains("activity: NeiTexture_OnClick " + index, Printed());
		}
		Assert.Equal(3, Gui.a.texture.bytes.Length);
	}

	[Fact]
	public void SoundIsKeptForTheNextScene()
	{
		Run("Mute_Sound");
		Assert.True(Gui.Button_Mute.activeSelf);
		Assert.False(Gui.Button_UnMute.activeSelf);
		AudioListener.volume = 1f;
		Load(1);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Gui.Button_Mute.activeSelf);
		Load(0);
		Run("UnMute_Sound");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Gui.Button_UnMute.activeSelf);
		Assert.False(PlayerPrefs.HasKey("Mute"));
	}

	[Fact]
	public void ControlSchemeKeepsOneKeyAndMarksIt()
	{
		Run("Open_Controls", "Controls_Joystick", "Chceck_Controls_Setup");
		Assert.True(Gui.Panel_Controls.activeSelf);
		Assert.Equal(Chosen, Gui.ControlsJoystick.color);
		Run("Controls_Swipe", "Chceck_Controls_Setup", "Exit_Controls");
		Assert.False(PlayerPrefs.HasKey("Controls_Joystick"));
		Assert.Equal(Chosen, Gui.ControlsSwipe.color);
		Assert.NotEqual(Chosen, Gui.ControlsJoystick.color);
		Assert.False(Gui.Panel_Controls.activeSelf);
	}

	[Fact]
	public void MenuScreensAndTheBackKey()
	{
		PlayerPrefs.SetString("0HScoreStringHedge", "12.5");
		Run("Open_HS");
		Assert.Equal("关卡 1 ... 12.5", Gui.l01s01.text);
		Assert.Contains("analytics: High Scores Local Maze", Printed());
		// The first back leaves the high scores screen, and the second opens the exit panel from
		// the main menu.
		Run("back");
		Assert.True(Gui.Panel_Start.activeSelf);
		Assert.False(Gui.Panel_HS.activeSelf);
		Run("back");
		Assert.True(Gui.Panel_Exit.activeSelf);
		Run("back", "Open_BMR_URL");
		Assert.False(Gui.Panel_Exit.activeSelf);
		Assert.Contains("URL: market://details?id=com.lorrorix.BlockyMotoRacing", Printed());
		bool quit = false;
		// Application.quitting is a static event, so this handler stays subscribed after the test.
		Application.quitting += () => quit = true;
		Run("Exit_Game");
		Assert.True(quit);
	}

	[Theory]
	[InlineData("Open_Rate", "Panel_Rate", "Panel_Start")]
	[InlineData("Open_Controls_Menu", "Panel_Controls_Menu", "Panel_Start")]
	[InlineData("Open_ChooseLevel1", "Panel_ChooseLevel1", "Panel_Start")]
	[InlineData("Open_Random", "Panel_Random", "Panel_ChooseLevel2")]
	[InlineData("Open_BMR", "Panel_BMR", "Panel_ChooseLevel2")]
	[InlineData("Open_BCR", "Panel_BCR", "Panel_ChooseLevel2")]
	[InlineData("Open_3DM3", "Panel_3DM3", "Panel_ChooseLevel1")]
	[InlineData("Open_Birthday", "Panel_Birthday", "Panel_ChooseLevel1")]
	[InlineData("Open_Mazecraft", "Panel_Mazecraft", "Panel_ChooseLevel1")]
	public void BackKeyLeavesEachScreen(string open, string panel, string under)
	{
		Run(open);
		Assert.True(Shows(panel));
		Run("back");
		Assert.False(Shows(panel));
		Assert.True(Shows(under));
	}

	[Fact]
	public void GiftPopUp()
	{
		Run("Hei_CallBack 2", "YunYS_CallBack 1", "Open_HS", "click HS_Btn");
		Assert.True(Gui.HS_Obj.activeSelf);
		Assert.Contains("activity: HS_OnClink", Printed());
		Run("click HS_Close");
		Assert.False(Gui.HS_Obj.activeSelf);
		Assert.Contains("activity: ShowAD_OnClink", Printed());
		Run("Open_ChooseLevel1", "GiftLevel_CallBack 1");
		Assert.False(Gui.LevelGift_Obj.activeSelf);
	}

	[Theory]
	[InlineData("Pause_Button", "pause_giftBtn", "pause_close", "Gift_Pause_OnClick")]
	[InlineData("Open_ChooseLevel1", "Level_giftBtn", "Level_close", "Gift_Level_OnClick")]
	[InlineData("Exit_ChooseLevels", "Exit_Btn", "Exit_close", "ExitChooseLevels_OnClick")]
	[InlineData("Arrow_Right", "Arrow_Right_Btn", "Arrow_Right_close", "Arrow_Right_OnClick")]
	[InlineData("Arrow_Left", "Arrow_Left_Btn", "Arrow_Left_close", "Arrow_Left_OnClick")]
	[InlineData("Open_HS", "HS_Btn", "HS_Close", "HS_OnClink")]
	[InlineData("Open_Controls_Menu", "Open_ControlsBtn", "Open_ControlsClose", "Open_Controls_OnClink")]
	public void GiftPopUpOpenedTwiceCallsTheActivityOncePerClick(string open, string gift, string close, string call)
	{
		// The screen is opened twice to check that listeners are not added twice and a single
		// click does not call the activity twice.
		Run("Hei_CallBack 2", "YunYS_CallBack 1", open, open);
		Printed();
		Run("click " + gift, "click " + close);
		string said = Printed();
		// Splitting on a marker gives one more piece than it has occurrences, so 2 means exactly
		// one call.
		Assert.Equal(2, said.Split("activity: " + call).Length);
		Assert.Equal(2, said.Split("activity: ShowAD_OnClink").Length);
	}

	[Theory]
	[InlineData("2", "1", true)]
	[InlineData("2", "2", false)]
	[InlineData("0", "1", false)]
	public void GiftPopUpNeedsHeiTwoAndCarrierOne(string hei, string carrier, bool shown)
	{
		GUIController.Hei = hei;
		GUIController.YunYingShang = carrier;
		Run("Arrow_Right");
		Assert.Equal(shown, Gui.Arrow_RightObj.activeSelf);
	}

	[Fact]
	public void LevelLoadsAfterAnInterstitialAndHalfASecond()
	{
		PlayerPrefs.SetString("Controls_Joystick", "cojo");
		GUIController menu = Gui;
		// Command runs without frames, so the frame counts below time the load. It has not
		// happened after 29 frames and has after 31, which is about half a second at 1/60 s a
		// frame.
		host.Command("Level1_button");
		Assert.Contains("interstitial: shown", Printed());
		host.Frames(29);
		Assert.Equal("menu", Scene);
		host.Frames(2);
		Assert.Equal("level1", Scene);
		// menu is the previous scene's controller, and its LoadingScreen object keeps the state it
		// had when the scene changed.
		Assert.True(menu.LoadingScreen.activeSelf);
	}

	[Fact]
	public void EachLevelNeedsThePreviousLevelsScoreKey()
	{
		PlayerPrefs.SetString("Controls_Joystick", "cojo");
		PlayerPrefs.SetString("0HScoreHedge", "1");
		Run("Open_ChooseLevel1");
		Assert.Equal(White, Gui.button_level_2s01.color);
		Assert.Equal(Grey, Gui.button_level_3s01.color);
		Run("Level3_button");
		Assert.Equal("menu", Scene);
		Run("Level2_button");
		Assert.Equal("level2", Scene);
	}

	[Fact]
	public void MazecraftNeedsItsAdKey()
	{
		PlayerPrefs.SetString("Controls_Swipe", "cosw");
		Run("Level7_button");
		Assert.True(Gui.Panel_Mazecraft.activeSelf);
		PlayerPrefs.SetString("Admob_craft", "1");
		Run("Level7_button");
		Assert.Equal("mazecraft", Scene);
	}

	[Fact]
	public void WithoutAControlSchemeTheControlsPanelOpensAndChooseLevelReturns()
	{
		Run("Arrow_Right", "Level1_2_button");
		Assert.True(Gui.Panel_Controls.activeSelf);
		Assert.False(Gui.Panel_ChooseLevel2.activeSelf);
		Run("Controls_Joystick", "Choose_Level");
		Assert.Equal("level1_2", Scene);
		Assert.True(Gui._UltimateController.enabled);
	}

	[Fact]
	public void PaidUnlockLoadsOnlyOnTheReplyZero()
	{
		PlayerPrefs.SetString("Controls_Swipe", "cosw");
		// Host.Command refuses every command beginning with JieSuo_, so the reply 0 is passed
		// further down by calling the method directly.
		Run("Level_random_button", "JieSuo_Random_CallBack 0");
		string said = Printed();
		Assert.Contains("activity: GiftRandom_JieSuo_OnClick", said);
		Assert.Contains("never answers paid", said);
		Assert.Equal("menu", Scene);
		Gui.JieSuo_Random_CallBack("0");
		host.Frames(60);
		Assert.Equal("random", Scene);
	}

	[Fact]
	public void OtherRepliesLeaveTheLevelsLocked()
	{
		PlayerPrefs.SetString("Controls_Swipe", "cosw");
		// Each reply other than "0" must leave the scene unchanged. The direct calls then show
		// that "0" loads birthday and then mazecraft.
		Gui.JieSuo_Random_CallBack("1");
		Gui.JieSuo_Birth_CallBack("1");
		Gui.JieSuo_Mazecraft_CallBack("1");
		host.Frames(60);
		Assert.Equal("menu", Scene);
		Gui.JieSuo_Birth_CallBack("0");
		host.Frames(60);
		Assert.Equal("birthday", Scene);
		Gui.JieSuo_Mazecraft_CallBack("0");
		host.Frames(60);
		Assert.Equal("mazecraft", Scene);
	}

	[Fact]
	public void PauseResumeAndMenuFromPause()
	{
		Load(1);
		Run("Pause_Button");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Gui.OnScreen_GUI.activeSelf);
		Assert.Contains("banner: hidden", Printed());
		Run("UnPause_Button");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Gui.OnScreen_GUI.activeSelf);
		Assert.Contains("banner: shown", Printed());
		Run("Pause_Button", "Menu_Button");
		Assert.Equal("menu", Scene);
	}

	[Fact]
	public void NextLevelWaitsForAWatchedVideo()
	{
		Load(5);
		GUIController level = Gui;
		Run("Load_ID_SameLevel");
		Assert.NotSame(level, Gui);
		Assert.Equal("level5", Scene);
		Run("Load_ID_NextLevel", "ShowVideoAD_CallBack 1");
		Assert.Contains("activity: Show_VideoAD_OnClink", Printed());
		Assert.Equal("level5", Scene);
		Run("ShowVideoAD_CallBack 0");
		Assert.Equal("birthday", Scene);
	}

	[Fact]
	public void PauseHoldsALevelLoadUntilResumed()
	{
		GUIController.YunYingShang = "1";
		Load(1);
		// No frames run between these two commands, so the pause comes before the wait's first
		// frame. With timeScale 0, WaitForSeconds loses seconds × 0 a frame, so 120 frames leave
		// level1 loaded.
		host.Command("Load_ID_NextLevel");
		host.Command("Pause_Button");
		host.Frames(120);
		Assert.Equal("level1", Scene);
		Run("UnPause_Button");
		Assert.Equal("level2", Scene);
	}

	[Fact]
	public void VideoAdLoadsTakeTheControlsDetourToMazecraft()
	{
		// The argument 7 reaches the method as an int build index. With no control scheme saved,
		// the controls panel opens first, and Choose_Level then loads mazecraft.
		Run("Load_Level_After_VideoAd 7");
		Assert.True(Gui.Panel_Controls.activeSelf);
		Run("Controls_Swipe", "Choose_Level");
		Assert.Equal("mazecraft", Scene);
		Run("Load_Level_Fail_VideoAd 2");
		Assert.Contains("interstitial: shown", Printed());
		Assert.Equal("level2", Scene);
	}
}
