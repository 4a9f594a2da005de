/*
 * Runs the mode selection screen. Start resets the volume, time scale and every mode flag and
 * hides the banner ad. Each mode button starts an asynchronous scene load whose progress Update
 * prints, and Escape returns to the menu.
 */
using UnityEngine;
using UnityEngine.UI;


public class InputManagerModeSelection : MonoBehaviour 
{
	public Button[] MenuButtons;
	public Text Text_Progress;
	public AudioSource Sound_Click;
	public AudioSource Sound_Drag;
	 AsyncOperation op;

	// Use this for initialization
	void Start () 
	{
		AudioListener.volume=PlayerPrefs.GetInt("Volume",0);
		op = null;
		// Time scale is global across scenes, so this undoes any pause or slowdown left by an
		// earlier scene.
		Time.timeScale=1;
		ECDGlobalVariables.EndLessMode=false;

		ECDGlobalVariables.ObjectiveMood = false;
		ECDGlobalVariables.ObjectiveMoodLevel1 = false;
		ECDGlobalVariables.ObjectiveMoodLevel2 = false;
		ECDGlobalVariables.ObjectiveMoodLevel3 = false;
		ECDGlobalVariables.ObjectiveMoodLevel4 = false;
		ECDGlobalVariables.TimeTrialMood = false;
		ECDGlobalVariables.TimeTrialMoodLevel1 = false;
		ECDGlobalVariables.TimeTrialMoodLevel2 = false;
		ECDGlobalVariables.TimeTrialMoodLevel3 = false;
		ECDGlobalVariables.TimeTrialMoodLevel4 = false;
		ECDGlobalVariables.EndLessMode = false;

		AdsManager.SharedObject().HideBanner();
	}

	// Update is called once per frame
	void Update () 
	{
		if(op!=null)
		{
			if(!op.isDone)
			{
				Text_Progress.text=Mathf.FloorToInt(op.progress * 100).ToString()+" %";
			}
			else
			{
				op = null;
			}
		}

		// The buttons move under Rigidbody2D physics. Once the first one reaches y -310 or lower,
		// all three become kinematic so they stop there. MenuButtons must hold at least three
		// entries.
		if(MenuButtons[0].gameObject.GetComponent<RectTransform>().localPosition.y <= -310)
		{
			MenuButtons[0].gameObject.GetComponent<Rigidbody2D>().isKinematic=true;
			MenuButtons[1].gameObject.GetComponent<Rigidbody2D>().isKinematic=true;
			MenuButtons[2].gameObject.GetComponent<Rigidbody2D>().isKinematic=true;
		}

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel ("Menu");
		}
	}

	public void OnObjectiveButtonClick()
	{
		Sound_Click.Play();
		print("ELClick");
		op=Application.LoadLevelAsync("ObjectiveMode");
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideBanner();
	}

	public void OnEndlessButtonClick()
	{
		Sound_Click.Play();
		// This is set before the load so that EnemyCarHealth in the play scene gives enemies 100
		// HP and counts kills instead of unlocking levels.
		ECDGlobalVariables.EndLessMode=true;
		op=Application.LoadLevelAsync("CCPPLayScene1");
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideBanner();
	}

	public void OnTimeTrialButtonClick()
	{
		Sound_Click.Play();
		print("ELClick");
		op=Application.LoadLevelAsync("TimeTrial");
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideBanner();
	}

	public void OnBackButtonClick()
	{
		op = Application.LoadLevelAsync("Menu");
	}
}
