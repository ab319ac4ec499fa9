/*
 * Builds a scene of named objects carrying the game's scripts, then sends each input line's
 * message to the named object and rebuilds the scene whenever a level load has emptied it.
 */
using System;
using UnityEngine;

public static class Program {
	public static void LoadScene() {
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<fileHandler>();
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AdMobPlugin>();
		menu.AddComponent<Menu>();
		new GameObject("Goli").AddComponent<GoliGetter>();
		GameObject bird = new GameObject("Bird");
		bird.AddComponent<Animator>();
		bird.AddComponent<EnableObj>();
		new GameObject("APlayer").AddComponent<Collider2D>();
		// Awake reaches fileHandler before Start reaches Menu, as in Unity, so the save file is
		// read first.
		camera.SendMessage("Awake", null);
		menu.SendMessage("Start", null);
	}

	public static void Main() {
		LoadScene();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// Splitting at the last space lets names hold spaces: "Pause Scene(Clone) play_Play"
			// targets "Pause Scene(Clone)".
			int split = line.LastIndexOf(' ');
			GameObject.Find(line.Substring(0, split))?.SendMessage(line.Substring(split + 1), GameObject.Find("APlayer").GetComponent<Collider2D>());
			GameObject pause = GameObject.Find("Pause Scene(Clone)");
			// A pause clone arrives without a Menu, so one is added once to let its buttons
			// respond.
			if (pause && !pause.GetComponent<Menu>()) {
				pause.AddComponent<Menu>();
			}
			// Application.LoadLevel empties the object list, so rebuilding restores the objects.
			if (GameObject.scene.Count == 0) {
				LoadScene();
			}
		}
	}
}
