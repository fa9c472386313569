/*
 * Shows a centred notice with one OK button that closes the dialog and then raises
 * NoCash_Button_Ok_OnClick for the owner.
 */
using UnityEngine;

public class NotEnoughCashDialog {

	GUISkin button_sure;
	Texture2D dialog,bg_transparent;
	public bool isShown;
	Rect rect;
	
	public delegate void OnClickEvent();
	public event OnClickEvent NoCash_Button_Ok_OnClick;
	
	public NotEnoughCashDialog(){
		//show box in center of screen
		dialog = (Texture2D) Resources.Load("Dialogs/Dialog_Not_Enough_Cash",typeof(Texture2D));
		bg_transparent = (Texture2D) Resources.Load("bg_transparent",typeof(Texture2D));
		button_sure = (GUISkin)Resources.Load("GUISkins/Selection Screens/Button_Ok", typeof(GUISkin));
		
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
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg_transparent);
			GUI.DrawTexture(rect,dialog);
			GUI.skin = button_sure;
			// The button is centred horizontally: for a screen 800 wide and a scaled width of 160,
			// x is 400 - 80 = 320.
			if(GUI.Button(new Rect(Screen.width/2 - Utils.getX(button_sure.button.active.background.width)/2,Utils.getY(260),Utils.getX(button_sure.button.active.background.width),Utils.getY(button_sure.button.active.background.height)),string.Empty)){
				// Hiding first lets the handler open another dialog, or show this one again,
				// without being overridden.
				Hide();
				NoCash_Button_Ok_OnClick();
			}
		}
	}
}
