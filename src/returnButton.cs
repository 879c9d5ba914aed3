using UnityEngine;

/// <summary>
/// The device's back key in the menu scene. GUIController reports each screen it shows; the back
/// key then leaves that screen through GUIController.
/// </summary>
public class returnButton : MonoBehaviour {

	public static returnButton Instance;
	// The GUIController method that leaves the screen shown. Null until a screen is reported, when
	// the main menu shows.
	System.Action back;

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			(back ?? GUIController.Instance.Open_ExitPanel) ();
		}
	}

	public void ImInMainMenu()
	{
		back = GUIController.Instance.Open_ExitPanel;
	}

	public void ImInExit()
	{
		back = GUIController.Instance.Exit_ExitPanel;
	}

	public void ImInChooseLevel()
	{
		back = GUIController.Instance.Exit_ChooseLevels;
	}

	public void ImInRate()
	{
		back = GUIController.Instance.Exit_Rate;
	}

	public void ImInHS()
	{
		back = GUIController.Instance.Exit_HS;
	}

	public void ImInRandom()
	{
		back = GUIController.Instance.Exit_Random;
	}

	public void ImInBMR()
	{
		back = GUIController.Instance.Exit_BMR;
	}

	public void ImInBCR()
	{
		back = GUIController.Instance.Exit_BCR;
	}

	public void ImInM3()
	{
		back = GUIController.Instance.Exit_3DM3;
	}

	public void ImInBirthday()
	{
		back = GUIController.Instance.Exit_Birthday;
	}

	public void ImInMazecraft()
	{
		back = GUIController.Instance.Exit_Mazecraft;
	}

	public void ImInControls()
	{
		back = GUIController.Instance.Exit_Controls_Menu;
	}
}
