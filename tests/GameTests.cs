/*
 * Drives the game's scripts end to end: each test saves a chosen level to a temp file, rebuilds
 * the shared scene via Program.LoadScene, sends messages as buttons or collisions would, then
 * checks printed lines and the saved file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter();
	/// <summary>
	/// xUnit makes a new instance per test, so each test gets its own folder and output buffer.
	/// </summary>
	string saved = Path.Combine(Directory.CreateTempSubdirectory().FullName, "playerData.txt");

	void Load(int level) {
		File.WriteAllText(saved, level + " 0 False");
		Application.persistentDataPath = Path.GetDirectoryName(saved);
		// The scene list and timeScale are static, so leftovers from earlier tests are cleared
		// here.
		Time.timeScale = 1;
		GameObject.scene.Clear();
		Console.SetOut(output);
		Program.LoadScene();
	}

	void Send(string name, string message) {
		GameObject.Find(name).SendMessage(message, GameObject.Find("APlayer").GetComponent<Collider2D>());
	}

	[Theory]
	[InlineData(3, "menu_PlayClick", "LoadLevel level3", 3)]
	[InlineData(18, "PlayPass_NextLevel", "LoadLevel Menu", 19)]
	[InlineData(3, "menu_resetClick", "LoadLevel Menu", 1)]
	[InlineData(3, "rateMeClick", "OpenURL market://details?id=com.velsavo.SuperJumper", 3)]
	[InlineData(3, "closeAd", "AdMob Hide", 3)]
	[InlineData(3, "play_ShareFailVideo", "Everyplay ShowSharingModal", 3)]
	public void MenuButton(int level, string button, string printed, int savedLevel) {
		Load(level);
		Send("Menu", button);
		// The first four lines come from LoadScene's Start message; level 3 gives "mylevel
		// level3".
		Assert.Equal($"AdMob Show\nEveryplay StartRecording\nEveryplay SetMetadata GameName Mario\nEveryplay SetMetadata mylevel level{level}\n{printed}\n", output.ToString());
		// For example, passing level 18 saves 19, and reset saves 1.
		Assert.Equal(savedLevel + " 0 False", File.ReadAllText(saved));
	}

	[Theory]
	[InlineData("Pause Scene(Clone)", "play_Play", "ResumeRecording")]
	[InlineData("Menu", "Play_Restart", "ResumeRecording\nLoadLevel level3")]
	[InlineData("Menu", "play_MainMenu", "StopRecording\nLoadLevel Menu")]
	public void PauseOnceThenLeave(string target, string button, string printed) {
		Load(3);
		// A single PauseRecording in the output shows that the second showPause is ignored.
		Send("Menu", "showPause");
		Send("Menu", "showPause");
		Assert.Equal(0, Time.timeScale);
		GameObject pause = Assert.Single(GameObject.scene, o => o.name == "Pause Scene(Clone)");
		// The clone carries no Menu, so one is added, as Program.Main does.
		pause.AddComponent<Menu>();
		Send(target, button);
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain(pause, GameObject.scene);
		Assert.EndsWith($"level3\nEveryplay PauseRecording\nEveryplay {printed}\n", output.ToString());
	}

	[Fact]
	public void OnlyAPlayerCollectsTheGoli() {
		Load(3);
		// If this enemy hit removed Goli, the Find in the next Send would return null and throw.
		GameObject.Find("Goli").SendMessage("OnTriggerEnter2D", new GameObject("Enemy").AddComponent<Collider2D>());
		Send("Goli", "OnTriggerEnter2D");
		Assert.Null(GameObject.Find("Goli"));
		Send("Menu", "PlayPass_NextLevel");
		Assert.Equal("4 10 True", File.ReadAllText(saved));
	}

	[Fact]
	public void BirdAnimatesOnlyWhileVisible() {
		Load(3);
		Animator animator = GameObject.Find("Bird").GetComponent<Animator>();
		Send("Bird", "OnBecameInvisible");
		Assert.False(animator.enabled);
		Send("Bird", "OnBecameVisible");
		Assert.True(animator.enabled);
	}
}
