/*
 * Draws the gameplay pause button and raises MainMenu_Button_Pause_OnClick when it is pressed. The
 * button is greyed out while GamePlayScript reports the game as paused or over. The owner must
 * create the object and call OnGUI on every GUI pass.
 */
using UnityEngine;

public class GameGUI {

	public delegate void OnClickEvent();
	public event OnClickEvent MainMenu_Button_Pause_OnClick;

	public GUISkin skin_gameplay_button_pause;
	public Texture2D texture_gameplay_field_coin;
	public Texture2D texture_gameplay_field_cash;
	public int timer_offsetX;


	public GameGUI(){
		skin_gameplay_button_pause = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Pause",typeof(GUISkin));
	
	}
	public void OnGUI(){
		// GUI.enabled is shared GUI state, so it is set on both branches rather than left at
		// whatever an earlier control set.
		if(GamePlayScript.isGamePaused || GamePlayScript.isGameOver){
			GUI.enabled = false;
		}else{
			GUI.enabled = true;
		}
		if(DrawButton(Utils.getX(735),Utils.getY(40),skin_gameplay_button_pause,-10f,-10f)){
			MainMenu_Button_Pause_OnClick();
		}
		// This restores enabled state so GUI drawn later in the same pass is not greyed out by the
		// pause check.
		GUI.enabled = true;
	}

	private bool DrawButton(float x, float y, GUISkin skin_){
		GUI.skin = skin_;
		return GUI.Button(new Rect(x,y,skin_.button.normal.background.width,skin_.button.normal.background.height),string.Empty);
	}
	private void DrawBackground(float x,float y,Texture2D texture_){
		GUI.DrawTexture(new Rect(x,y,texture_.width,texture_.height),texture_);
	}

	/// <summary>
	/// The offsets are percentages of the skin's background size, and negative values shrink the
	/// button. For a 200 px background with offsetX -10, this gives -20, so 180 is passed to
	/// Utils.getX.
	/// </summary>
	private bool DrawButton(float x, float y, GUISkin skin_,float offsetX,float offsetY){
		offsetX = skin_.button.normal.background.width*(offsetX/100f);
		offsetY = skin_.button.normal.background.height*(offsetY/100f);
		
		GUI.skin = skin_;
		return GUI.Button(new Rect(x,y,Utils.getX(skin_.button.normal.background.width + offsetX),Utils.getY(skin_.button.normal.background.height + offsetY)),string.Empty);
	}

	private void DrawBackground(float x,float y,Texture2D texture_,float offsetX,float offsetY){
		offsetX = texture_.width*(offsetX/100f);
		offsetY = texture_.height*(offsetY/100f);
		GUI.DrawTexture(new Rect(x,y,Utils.getX(texture_.width + offsetX),Utils.getY(texture_.height + offsetY)),texture_);
	}

}
