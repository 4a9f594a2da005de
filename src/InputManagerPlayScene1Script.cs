using UnityEngine;

public class InputManagerPlayScene1Script : MonoBehaviour 
{
	public GameObject BrakeLightLeft;
	public GameObject BrakeLightRight;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKey is true every frame Space is held. This script only ever switches the lights on.
		if(Input.GetKey(KeyCode.Space))
		{
			BrakeLightLeft.SetActive (true);
			BrakeLightRight.SetActive (true);
		}
	}
}
