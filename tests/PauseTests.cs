/*
 * Drives GamePlayScript's pause menu by clicks at 1024x600 and checks the pause flag, the loaded
 * level and the log. Before each test, the constructor resets the static flags and loads level 1.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PauseTests {
	GameObject gameplay = new GameObject("GamePlay");

	public PauseTests () {
		Screen.SetResolution(1024, 600, true);
		GamePlayScript.isGamePaused = GamePlayScript.isGameOver = false;
		Application.LoadLevel(1);
		gameplay.AddComponent<GamePlayScript>();
		gameplay.SendMessage("Start");
	}

	void Press (float x, float y) {
		Host.Click(() => gameplay.SendMessage("OnGUI"), Host.At(x, y));
	}

	[Fact]
	public void PauseResumeRestartAndMainMenu () {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Press(760, 65);
		Assert.True(GamePlayScript.isGamePaused);
		Host.AssertDrawnCentred("Dialogs/Dialog_Pause");
		Press(380, 240);
		Assert.False(GamePlayScript.isGamePaused);
		// With the dialog hidden, the resume spot is clicked again, and only one draw may remain.
		Press(380, 240);
		Assert.Single(GUI.drawn);
		Press(760, 65);
		Press(480, 320);
		Assert.False(GamePlayScript.isGamePaused);
		// Restart must log exactly one load, of level 1; the constructor's load happened before
		// output was captured.
		Assert.Equal("Loading level 1" + Environment.NewLine, output.ToString());
		Press(760, 65);
		Press(260, 320);
		Assert.False(GamePlayScript.isGamePaused);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PauseButtonAnswersNoClickWhilePausedOrOnceGameOver () {
		GameGUI gameGUI = new GameGUI();
		int clicks = 0;
		gameGUI.MainMenu_Button_Pause_OnClick += () => clicks++;
		GamePlayScript.isGamePaused = true;
		Host.Click(gameGUI.OnGUI, Host.At(760, 65));
		GamePlayScript.isGamePaused = false;
		GamePlayScript.isGameOver = true;
		Host.Click(gameGUI.OnGUI, Host.At(760, 65));
		Assert.Equal(0, clicks);
		// GUI.enabled is global; if left false, every later stub Button would return false.
		Assert.True(GUI.enabled);
	}
}
