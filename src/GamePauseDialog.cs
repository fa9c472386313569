/*
 * Shows a pause dialog with main menu, restart and resume buttons, each of which raises its own
 * event. The dialog never hides itself: subscribers are expected to call Hide. Show and Hide only
 * set isShown, which OnGUI reads on each GUI pass.
 */
using UnityEngine;

public class GamePauseDialog {

	GUISkin button_restart,button_mainmenu,button_resume;
	Texture2D dialog;
	public bool isShown;
	Rect rect;

	public delegate void OnClickEvent();
	public event OnClickEvent Button_Restart_OnClick;
	public event OnClickEvent Button_MainMenu_OnClick;
	public event OnClickEvent Button_Resume_OnClick;

	public GamePauseDialog(){
		Debug.Log("Creating Pause Dialog");
		dialog = (Texture2D) Resources.Load("Dialogs/Dialog_Pause", typeof(Texture2D));
		button_restart = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Restart", typeof(GUISkin));
		button_mainmenu = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Menu",typeof(GUISkin));
		button_resume = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Resume",typeof(GUISkin));

		// The dialog is centred from the Screen size read once here. For a screen 800 wide and a
		// scaled width of 400, x is 400 - 200 = 200.
		rect = new Rect(
			(Screen.width/2)-(Utils.getX(dialog.width)/2),
						(Screen.height/2)-(Utils.getY(dialog.height)/2),
		                Utils.getX(dialog.width),Utils.getY(dialog.height));
	}

	public void Show(){
		isShown = true;
	}

	public void Hide(){
		isShown = false;
	}

	public void OnGUI(){
		if(isShown){
			//background
			GUI.DrawTexture(rect,dialog);
			//main menu button
			GUI.skin = button_mainmenu;
			// GUI.skin is global, so each button sets its own skin before drawing. The hit area is
			// the active background with its width divided by 1.1 and its height by 1.5; a
			// background of 110 by 90 gives 100 by 60 before scaling.
			if(GUI.Button(new Rect(Utils.getX(195),Utils.getY(300),Utils.getX(button_mainmenu.button.active.background.width/1.1f),Utils.getY(button_mainmenu.button.active.background.height/1.5f)),string.Empty)){
				Button_MainMenu_OnClick();
			}
			//restart button
			GUI.skin = button_restart;
			if(GUI.Button(new Rect(Utils.getX(420),Utils.getY(300),Utils.getX(button_restart.button.active.background.width/1.1f),Utils.getY(button_restart.button.active.background.height/1.5f)),string.Empty)){
				Button_Restart_OnClick();
			}
			//resume button
			GUI.skin =	button_resume;
			// The resume button is drawn last, so when areas overlap its click is still tested
			// after the other two.
			if(GUI.Button(new Rect(Utils.getX(320),Utils.getY(220),Utils.getX(button_resume.button.active.background.width/1.1f),Utils.getY(button_resume.button.active.background.height/1.5f)),string.Empty)){
				Button_Resume_OnClick();
			}
		}
	}
}
