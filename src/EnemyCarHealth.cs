/*
 * Tracks an enemy vehicle's hit points, which are chosen per game mode and level from the
 * ECDGlobalVariables flags and mirrored in the x scale of HealthCube. ReduceHealth is the entry
 * point for damage. Once HP reaches zero, Die runs once and spawns the optional effect. RecordKill
 * then unlocks the next level's PlayerPrefs key or counts an endless-mode kill, and destroys the
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyCarHealth : MonoBehaviour
{
	public Text Text_Msg;
	public int HP=100;	
	public Transform HealthCube;
	public GameObject destroyEffect;
	bool dead;
	float TotalHealth;

	// Use this for initialization
	public void Start () 
	{
		if(ECDGlobalVariables.ObjectiveMoodLevel1 || ECDGlobalVariables.TimeTrialMoodLevel1)
		{
			HP=300;
		}
		else if(ECDGlobalVariables.ObjectiveMoodLevel2 || ECDGlobalVariables.TimeTrialMoodLevel2)
		{
			HP=500;
		}
		else if(ECDGlobalVariables.ObjectiveMoodLevel3 || ECDGlobalVariables.TimeTrialMoodLevel3)
		{
			HP=800;
		}
		else if(ECDGlobalVariables.EndLessMode)
		{
			HP=100;
		}
		else
		{
			HP=1000;
		}

		// HP/100 is integer division, so HP 300 gives an x scale of 3 and HP 800 gives 8.
		HealthCube.localScale=new Vector3(HP/100,0.5f,0.1f);
		print(HP.ToString());
		
		TotalHealth=100;
		print(TotalHealth.ToString());

		Text_Msg = GameObject.Find("Text_Msg").GetComponent<Text>();
	}

	public void ReduceHealth(int damage) 
	{
		// damage/100 is integer division, so a hit of 150 takes 1 off the scale and any hit under
		// 100 leaves the scale unchanged, while HP still drops by the full amount.
		if(HealthCube.localScale.x-damage/100 >0)
		{
			HealthCube.localScale=new Vector3(HealthCube.localScale.x-damage/100,0.5f,0.1f);
		}
		HP -= damage;
		if(HP <= 0 && !dead) Die();
	}
	void Die()
	{
		dead = true;
		if(destroyEffect)
		{
			Instantiate(destroyEffect, transform.position, transform.rotation);
		}
		if(ECDGlobalVariables.EndLessMode)
		{
			SpawnTraffic.NoOfVehiclesOnRoadenemy--;
		}
		RecordKill();
	}

	void RecordKill()
	{
		if(ECDGlobalVariables.TimeTrialMoodLevel1)
		{
			PlayerPrefs.SetInt("TML2",1);
		}
		else if(ECDGlobalVariables.TimeTrialMoodLevel2)
		{
			PlayerPrefs.SetInt("TML3",1);
		}
		else if(ECDGlobalVariables.TimeTrialMoodLevel3)
		{
			PlayerPrefs.SetInt("TML4",1);
		}
		else if(ECDGlobalVariables.ObjectiveMoodLevel1)
		{
			PlayerPrefs.SetInt("OML2",1);
		}
		else if(ECDGlobalVariables.ObjectiveMoodLevel2)
		{
			PlayerPrefs.SetInt("OML3",1);
		}
		else if(ECDGlobalVariables.ObjectiveMoodLevel3)
		{
			PlayerPrefs.SetInt("OML4",1);
		}

		if(!ECDGlobalVariables.EndLessMode)
		{
			Text_Msg.text="Congratulations! "+PlayerPrefs.GetString ("PlayerName")+", Enjoy next Level";
			ECDGlobalVariables.isLevelComplate =true;
		}
		else
		{
			ECDGlobalVariables.TotalEnemyDestroyed+=1;
		}
		GameObject.Destroy(gameObject);
	}
}
