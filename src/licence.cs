/*
 * Shows a reward image over a translucent backdrop and raises On_Ok_Click when its button is
 * pressed. The dialog stays visible until hide is called.
 */
using UnityEngine;

public class licence  {
public bool ishow;
	public event System.Action On_Ok_Click;
	Texture2D dailogue,transparent,approved;
	Rect rec;
	GUISkin ok;
	public licence () {
		dailogue=(Texture2D)Resources.Load("rewards/learner",typeof(Texture2D));
		transparent=(Texture2D)Resources.Load("bg_transparent",typeof(Texture2D));
		approved=(Texture2D)Resources.Load("rewards/approved",typeof(Texture2D));
		ok=(GUISkin)Resources.Load("GUISkins/License_button");
	} 

	public void show(){
		ishow=true;
	}
	public void hide(){
		ishow=false;
	}
	public void OnGUI()
	{
		if(ishow)
		{
			// Unlike the other dialogs, the centred rect is rebuilt on every shown pass, so it
			// follows the current Screen size.
			rec=new Rect(
				(Screen.width/2)-(Utils.getX(dailogue.width)/2),
				(Screen.height/2)-(Utils.getY(dailogue.height)/2),
				Utils.getX(dailogue.width),Utils.getY(dailogue.height));
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),transparent);
			GUI.DrawTexture(rec,dailogue);
			GUI.skin=ok;
			// The button is positioned at fixed coordinates that go through Utils rather than
			// being centred on the dialog.
			if(GUI.Button(new Rect(Utils.getX(240),Utils.getY(285),Utils.getX(ok.button.active.background.width),Utils.getY(ok.button.active.background.height)),string.Empty)){
				On_Ok_Click();
			}
		
		}
	}
}
