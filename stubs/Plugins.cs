// Stand-ins for the Everyplay video plug-in and the AdMob ad plug-in: each call prints what it would do.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public static class Everyplay {
	static void Say([CallerMemberName] string call = "") {
		Console.WriteLine("Everyplay " + call);
	}

	public static void StartRecording() {
		Say();
	}

	public static void ShowSharingModal() {
		Say();
	}

	public static void SetMetadata(string key, object value) {
		Say("SetMetadata " + key + " " + value);
	}

	public static void StopRecording() {
		Say();
	}

	public static void PauseRecording() {
		Say();
	}

	public static void ResumeRecording() {
		Say();
	}
}

public class AdMobPlugin : MonoBehaviour {
	public void Show() {
		Console.WriteLine("AdMob Show");
	}

	public void Hide() {
		Console.WriteLine("AdMob Hide");
	}
}
