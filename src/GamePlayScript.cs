/*
 * Start wires the GameGUI and pause dialog button events to Pause, Resume, Restart and MainMenu,
 * so it must run before OnGUI, which forwards each pass to both. Restart and MainMenu call Resume
 * first, clearing the static pause flag and hiding the dialog before the level changes.
 */
using UnityEngine;

public class GamePlayScript : MonoBehaviour {

	public static bool isGamePaused;
	public static bool isGameOver;
	GameGUI gameGUI;
	GamePauseDialog pauseDialog;

	void Start () {
		gameGUI = new GameGUI();
		pauseDialog = new GamePauseDialog();
		gameGUI.MainMenu_Button_Pause_OnClick += Pause;
		pauseDialog.Button_Resume_OnClick += Resume;
		pauseDialog.Button_Restart_OnClick += Restart;
		pauseDialog.Button_MainMenu_OnClick += MainMenu;
	}

	void OnGUI () {
		gameGUI.OnGUI();
		pauseDialog.OnGUI();
	}

	void Pause () {
		isGamePaused = true;
		pauseDialog.Show();
	}

	void Resume () {
		isGamePaused = false;
		pauseDialog.Hide();
	}

	void Restart () {
		Resume();
		Application.LoadLevel(Application.loadedLevel);
	}

	void MainMenu () {
		Resume();
		Application.LoadLevel(0);
	}
}
