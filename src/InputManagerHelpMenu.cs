using UnityEngine;

public class InputManagerHelpMenu : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKeyUp fires once per press, so one Escape loads Menu once.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel ("Menu");
		}
	}

	public void OnClickButton()
	{
		Application.LoadLevel ("Menu");
	}
}
