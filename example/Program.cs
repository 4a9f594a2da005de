// Plays the Unity engine's part, which can't run here: it builds each scene's objects, runs the
// frames (a quarter second each) and passes on the player's typed actions, then prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static string scene;

	public static void Main(string[] args)
	{
		PlayerPrefs.SetString("PlayerName", args.Length > 1 ? args[1] : "");
		Console.WriteLine(Act("scene " + (args.Length > 0 ? args[0] : "Menu")));
		string line;
		while((line = Console.ReadLine()) != null)
		{
			if(line.Trim() != "")
			{
				Console.WriteLine(Act(line));
			}
		}
	}

	/// <summary>
	/// One typed action: a key pressed for a frame, "wait S", "scene NAME", or a method name with an
	/// optional whole number, sent to the scene's objects as a button or a bullet would.
	/// </summary>
	public static string Act(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words[0] == "scene")
		{
			Open(words[1]);
		}
		else if(words[0] == "wait")
		{
			for(int frame = 0; frame < float.Parse(words[1]) * 4; frame++)
			{
				Frame();
			}
		}
		else if(Enum.TryParse(words[0], out KeyCode key))
		{
			Input.keys.Add(key);
			Frame();
			Input.keys.Clear();
		}
		else
		{
			Send(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
			Frame();
		}
		return Screen();
	}

	static void Frame()
	{
		if(Application.loading != null)
		{
			Application.loading.progress += 0.25f;
		}
		Send("Update");
		Time.time += 0.25f;
		foreach(var call in MonoBehaviour.invokes.FindAll(call => call.time <= Time.time))
		{
			MonoBehaviour.invokes.Remove(call);
			call.script.gameObject.SendMessage(call.methodName);
		}
		if(Application.loading?.progress >= 1)
		{
			Application.loading.isDone = true;
			Open(Application.loading.scene);
		}
	}

	// Scene names match without regard to case, as the engine's do. A scene holds the objects that
	// its scripts' Inspector fields and GameObject.Find need.
	static void Open(string name)
	{
		GameObject.live.Clear();
		MonoBehaviour.invokes.Clear();
		Application.loading = null;
		scene = name;
		switch(name.ToLower())
		{
			case "menu":
				Add<adsssScript>("Ads").BGs = new[] { Hidden("BG1"), Hidden("BG2") };
				break;
			case "modeselection":
				InputManagerModeSelection modes = Add<InputManagerModeSelection>("InputManager");
				modes.MenuButtons = new[] { "ObjectiveButton", "EndlessButton", "TimeTrialButton" }.Select(MenuButton).ToArray();
				modes.Text_Progress = Add<Text>("Text_Progress");
				modes.Sound_Click = Add<AudioSource>("Sound_Click");
				modes.Sound_Drag = Add<AudioSource>("Sound_Drag");
				break;
			case "timetrial":
				InputMAnagerScriptTimeTrialMood trial = Add<InputMAnagerScriptTimeTrialMood>("InputManager");
				trial.Bg = Add<RectTransform>("Bg");
				trial.ClickSound = Add<AudioSource>("ClickSound");
				trial.ImageMsg = Add<Image>("ImageMsg");
				trial.Objectivemsg = Add<Text>("Objectivemsg");
				trial.Lock2 = Add<Button>("Lock2");
				trial.Lock3 = Add<Button>("Lock3");
				trial.Lock4 = Add<Button>("Lock4");
				trial.back_Button = Add<Button>("back_Button");
				trial.Text_Loading = Add<Text>("Text_Loading");
				break;
			case "help":
				Add<InputManagerHelpMenu>("InputManager");
				break;
			case "ccpplayscene1":
				InputManagerPlayScene1Script play = Add<InputManagerPlayScene1Script>("InputManager");
				play.BrakeLightLeft = Hidden("BrakeLightLeft");
				play.BrakeLightRight = Hidden("BrakeLightRight");
				EnemyCarHealth enemy = Add<EnemyCarHealth>("EnemyCar");
				enemy.transform.position = new Vector3(0, 0, 40);
				enemy.HealthCube = new GameObject("HealthCube").transform;
				// A prefab: Instantiate clones it into the scene, where it is not itself.
				enemy.destroyEffect = new GameObject("Explosion");
				GameObject.live.Remove(enemy.destroyEffect);
				Add<Text>("Text_Msg");
				break;
		}
		Send("Start");
	}

	// Sends to the scene's shown objects, as the engine reaches only those.
	static void Send(string methodName, object value = null)
	{
		foreach(GameObject o in GameObject.live.ToList())
		{
			if(o.activeSelf)
			{
				o.SendMessage(methodName, value);
			}
		}
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Hidden(string name)
	{
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	static Button MenuButton(string name)
	{
		Button button = Add<RectTransform>(name).gameObject.AddComponent<Button>();
		button.gameObject.AddComponent<Rigidbody2D>();
		return button;
	}

	static string Screen()
	{
		string screen = "[" + scene + "]";
		foreach(GameObject o in GameObject.live)
		{
			Text text = o.GetComponent<Text>();
			screen += "\n  " + o.name + ": " + (o.activeSelf ? "shown" : "hidden") + (text ? " \"" + text.text + "\"" : "");
			if(o.name == "HealthCube")
			{
				screen += ", width " + o.transform.localScale.x;
			}
		}
		return screen;
	}
}
