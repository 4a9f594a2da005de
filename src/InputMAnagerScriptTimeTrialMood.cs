/*
 * Drives the time trial level menu. Start shows a lock over each level whose TML key in
 * PlayerPrefs is not yet 1; EnemyCarHealth writes those keys when the previous level is won. Start
 * also clears every mode flag. A level button raises exactly one TimeTrialMoodLevel flag, shows
 * the briefing and sets levelcount. The OK button then loads the play scene asynchronously, and
 * Update shows its progress until it finishes.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputMAnagerScriptTimeTrialMood : MonoBehaviour 
{
	public RectTransform Bg;
	public AudioSource ClickSound;
	public Image ImageMsg;
	public Text Objectivemsg;
	public Button Lock2,Lock3,Lock4,back_Button;
	public Text Text_Loading ;
	AsyncOperation OP=null;
	// Use this for initialization
	void Start () 
	{
		AudioListener.volume=ECDGlobalVariables.Sound;

		back_Button.gameObject.SetActive (true);

		if(PlayerPrefs.GetInt ("TML2",0)==1)
		{
			Lock2.gameObject.SetActive(false);
		}
		else
		{
			Lock2.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt ("TML3",0)==1)
		{
			Lock3.gameObject.SetActive(false);
		}
		else
		{
			Lock3.gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt ("TML4",0)==1)
		{
			Lock4.gameObject.SetActive(false);
		}
		else
		{
			Lock4.gameObject.SetActive(true);
		}

		ImageMsg.gameObject.SetActive (false);
		// Clearing the objective and endless flags matters because EnemyCarHealth tests objective
		// and time trial flags together for each level, so a leftover flag would pick the wrong
		// HP.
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
		// -1 means no level is chosen yet; the level buttons set it to 1 through 4.
		ECDGlobalVariables.levelcount = -1;
	}

	void Update () 
	{
		// Rotate a RectTransform
		Bg.Rotate(0,0,0.3f);

		// Progress is floored to a whole percent, so 0.456 becomes "45 %". Once isDone is true, OP
		// is cleared and the text stops updating.
		if(OP!=null)
		{
			if(OP.isDone)
			{
				OP = null;
			}
			else
			{
				Text_Loading.text=Mathf.FloorToInt(OP.progress * 100).ToString()+" %";
			}
		}
	}

	public void OnLevel1ButtonClick()
	{
		ClickSound.Play();
		ECDGlobalVariables.TimeTrialMood = true;
		// Each level handler writes all four level flags, so only one stays true even if another
		// level was picked first.
		ECDGlobalVariables.TimeTrialMoodLevel1 = true;
		ECDGlobalVariables.TimeTrialMoodLevel2 = false;
		ECDGlobalVariables.TimeTrialMoodLevel3 = false;
		ECDGlobalVariables.TimeTrialMoodLevel4 = false;
		// The back button is hidden while the briefing is shown, which leaves OK as the way
		// forward.
		ImageMsg.gameObject.SetActive (true);
		Objectivemsg.text="Hi! "+PlayerPrefs.GetString("PlayerName")+", You have to Destroy enemy. Vehicle is not Strong enough, You just have to hit it with 3 bullets";
		back_Button.gameObject.SetActive (false);
		ECDGlobalVariables.levelcount = 1;
	}

	public void OnLevel2ButtonClick()
	{
		ClickSound.Play();
		ECDGlobalVariables.TimeTrialMood = true;
		ECDGlobalVariables.TimeTrialMoodLevel1 = false;
		ECDGlobalVariables.TimeTrialMoodLevel2 = true;
		ECDGlobalVariables.TimeTrialMoodLevel3 = false;
		ECDGlobalVariables.TimeTrialMoodLevel4 = false;
		ImageMsg.gameObject.SetActive (true);
		Objectivemsg.text="Hi! "+PlayerPrefs.GetString("PlayerName")+", You have to Destroy enemy. Vehicle is not Strong enough, You just have to hit it with 5 bullets";
		back_Button.gameObject.SetActive (false);
		ECDGlobalVariables.levelcount = 2;
	}

	public void OnLevel3ButtonClick()
	{
		ClickSound.Play();
		ECDGlobalVariables.TimeTrialMood = true;
		ECDGlobalVariables.TimeTrialMoodLevel1 = false;
		ECDGlobalVariables.TimeTrialMoodLevel2 = false;
		ECDGlobalVariables.TimeTrialMoodLevel3 = true;
		ECDGlobalVariables.TimeTrialMoodLevel4 = false;
		ImageMsg.gameObject.SetActive (true);
		Objectivemsg.text="Hi! "+PlayerPrefs.GetString("PlayerName")+", You have to Destroy enemy. Vehicle is not Strong enough, You just have to hit it with 8 bullets";
		back_Button.gameObject.SetActive (false);
		ECDGlobalVariables.levelcount = 3;
	}

	public void OnLevel4ButtonClick()
	{
		ClickSound.Play();
		ECDGlobalVariables.TimeTrialMood = true;
		ECDGlobalVariables.TimeTrialMoodLevel1 = false;
		ECDGlobalVariables.TimeTrialMoodLevel2 = false;
		ECDGlobalVariables.TimeTrialMoodLevel3 = false;
		// EnemyCarHealth has no level 4 branch, so with the other flags cleared in Start, this
		// level's enemy falls through to HP 1000.
		ECDGlobalVariables.TimeTrialMoodLevel4 = true;
		ImageMsg.gameObject.SetActive (true);
		Objectivemsg.text="Hi! "+PlayerPrefs.GetString("PlayerName")+", You have to Destroy enemy. Vehicle is not Strong enough, You just have to hit it with 10 bullets";
		back_Button.gameObject.SetActive (false);
		ECDGlobalVariables.levelcount = 4;
	}

	public void OnBackButtonClick()
	{
		ImageMsg.gameObject.SetActive (false);
		ClickSound.Play();
		Application.LoadLevel ("ModeSelection");
	}

	public void OnOkButtonClick()
	{
		ClickSound.Play();
		// The handle is kept so that Update can report loading progress.
		OP=Application.LoadLevelAsync("CCPPlayScene1");
	}
}
