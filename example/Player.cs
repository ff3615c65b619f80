// Example host: does Unity's part, building the scene and sending the scripts their messages.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Player {

	/// <summary>
	/// Main sends Start only to the scene object's components, so the cargo object is never sent
	/// Start here; each later argument is either stored as a level or sent as a message to a named
	/// object, and its state is printed after it.
	/// </summary>
	static void Main(string[] args){
		var scene = new GameObject();
		var manager = scene.AddComponent<SceneManager>();
		manager.MainMenu = new GameObject();
		manager.LevelSelection = new GameObject();
		manager.GamePlay = new GameObject();
		manager.GamePlayObject = new GameObject();
		var cargo = new GameObject().AddComponent<TruckObejcts>();
		cargo.box = new GameObject();
		cargo.rain = new GameObject();
		cargo.pipes = new GameObject();
		manager.TRUCK = cargo.gameObject;
		manager.truckposition = new GameObject();
		manager.truckposition.transform.position = new Vector3(2, 1, 0);
		// Keys are the words an argument names before its first separator; the two dialog objects
		// need no setup because their methods only raise static events.
		var objects = new Dictionary<string, GameObject> { { "SceneManager", scene },
			{ "PauseDialouge", new GameObject().AddComponent<PauseDialouge>().gameObject },
			{ "GameOverDialouge", new GameObject().AddComponent<GameOverDialouge>().gameObject } };

		scene.SendMessage("Start");
		Show("Start", manager, cargo);
		foreach(string arg in args){
			// Any of the three separators splits, so "level=5" gives level and 5, and
			// "SceneManager.OnApplicationPause:true" gives a target, a method and a bool argument.
			string[] parts = arg.Split('.', ':', '=');
			if(parts[0] == "level")
				PlayerPrefs.SetInt("level", int.Parse(parts[1]));
			else {
				// An unknown target throws KeyNotFoundException and a third part that is not a
				// bool throws FormatException; a method the target lacks is passed over by
				// SendMessage.
				objects[parts[0]].SendMessage(parts[1], parts.Length > 2 ? bool.Parse(parts[2]) : null);
				Show(arg, manager, cargo);
			}
		}
	}

	static void Show(string message, SceneManager m, TruckObejcts t){
		// TRUCKMAIN is never assigned in Main, so this depends on SceneManager's Start having set
		// it.
		Vector3 at = m.TRUCKMAIN.transform.position;
		Console.WriteLine($"{message}: menu {m.MainMenu.activeSelf}, levels {m.LevelSelection.activeSelf}, gameplay {m.GamePlay.activeSelf}; truck at {at.x},{at.y},{at.z}; box {t.box.activeSelf}, rain {t.rain.activeSelf}, pipes {t.pipes.activeSelf}");
	}
}
