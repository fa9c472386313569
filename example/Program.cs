/*
 * Runs the game's menu, dialog, pause and floating code against the engine stubs and prints what
 * happens. Frame sets Event.current, empties GUI.drawn, runs one OnGUI pass and, on Repaint,
 * prints each recorded draw. Run and Press build on Frame to click buttons by position. The parts
 * share state through statics: the Screen size, GUI.drawn, Event.current, Application.loadedLevel
 * and GamePlayScript.isGamePaused.
 */
using System;
using UnityEngine;

Console.WriteLine("== Main menu");
GameObject mainmenu = new GameObject("Mainmenu");
mainmenu.AddComponent<Dailogesbutton>();
GameObject menu = new GameObject("Menu");
menu.AddComponent<check>();
// Start goes to Menu before any click; MainMenuTests expects the click that follows to print
// works.
menu.SendMessage("Start");
mainmenu.SendMessage("OnMouseDown");
mainmenu.SendMessage("OnMouseDown");

// From here on, design coordinates scale by 1024/800 = 1.28 and 600/480 = 1.25, so a click at
// (760, 65) lands at (972.8, 81.25).
Screen.SetResolution(1024, 600, true);
LevelLockedDialog levelLocked = new LevelLockedDialog();
levelLocked.sound_click += () => Say("sound_click");
Run("LevelLockedDialog", levelLocked.Show, levelLocked.OnGUI, () => levelLocked.isShown);
NoCoinsDialog noCoins = new NoCoinsDialog();
noCoins.NoCoins_Button_Morecoins_OnClick += () => Say("NoCoins_Button_Morecoins_OnClick");
noCoins.NoCoins_Button_Later_OnClick += () => Say("NoCoins_Button_Later_OnClick");
Run("NoCoinsDialog", noCoins.Show, noCoins.OnGUI, () => noCoins.isShown);
NotEnoughCashDialog notEnoughCash = new NotEnoughCashDialog();
notEnoughCash.NoCash_Button_Ok_OnClick += () => Say("NoCash_Button_Ok_OnClick");
Run("NotEnoughCashDialog", notEnoughCash.Show, notEnoughCash.OnGUI, () => notEnoughCash.isShown);
NotEnoughCoinsDialog notEnoughCoins = new NotEnoughCoinsDialog();
Run("NotEnoughCoinsDialog", notEnoughCoins.Show, notEnoughCoins.OnGUI, () => notEnoughCoins.isShown);
RateUsDialog rateUs = new RateUsDialog();
rateUs.RateUs_Button_Sure_OnClick += () => Say("RateUs_Button_Sure_OnClick");
rateUs.RateUs_Button_Later_OnClick += () => Say("RateUs_Button_Later_OnClick");
Run("RateUsDialog", rateUs.Show, rateUs.OnGUI, () => rateUs.isShown);
UnlockCarDialog unlockCar = new UnlockCarDialog();
unlockCar.UnlockCar_Yes_OnClick += () => Say("UnlockCar_Yes_OnClick");
unlockCar.UnlockCar_No_OnClick += () => Say("UnlockCar_No_OnClick");
Run("UnlockCarDialog", unlockCar.Show, unlockCar.OnGUI, () => unlockCar.isShown);
control_help help = new control_help();
help.button_ok_click += () => Say("button_ok_click");
Run("control_help", help.showed, help.OnGUI, () => help.isshow);
licence licence = new licence();
licence.On_Ok_Click += () => Say("On_Ok_Click");
Run("licence", licence.show, licence.OnGUI, () => licence.ishow);

Console.WriteLine("== Gameplay at " + Screen.width + "x" + Screen.height);
// Level 1 is recorded so that restart reloads it and logs Loading level 1.
Application.LoadLevel(1);
GameObject gameplay = new GameObject("GamePlay");
gameplay.AddComponent<GamePlayScript>();
gameplay.SendMessage("Start");
Press("pause", 760, 65);
// PauseTests expects the pause button not to answer while the game is paused.
Press("pause while paused", 760, 65);
Press("resume", 380, 240);
Press("pause", 760, 65);
Press("restart", 480, 320);
Press("pause", 760, 65);
Press("main menu", 260, 320);

Console.WriteLine("== Water");
GameObject boat = new GameObject("Boat");
boat.AddComponent<Rigidbody>();
Floater floater = boat.AddComponent<Floater>();
floater.waterLevel = 0f;
floater.floatHeight = 2f;
floater.bounceDamp = 0.2f;
boat.transform.position = new Vector3(0f, 5f, 0f);
// 500 steps of 0.02 s cover 10 s. FixedUpdate runs before Simulate so that any force it adds is
// used in the same step, because Simulate clears the force afterwards.
for (int step = 1; step <= 500; step++) {
	boat.SendMessage("FixedUpdate");
	Physics.Simulate(0.02f);
	// Prints every 25 steps, that is, every 0.5 s.
	if (step % 25 == 0) {
		Console.WriteLine("  t " + (step * 0.02f).ToString("F1") + " s: y " + boat.transform.position.y.ToString("F3"));
	}
}

void Press (string button, float x, float y) {
	Console.WriteLine("  click " + button);
	// The MouseDown pass acts on the click, and the Repaint pass after it lists what is drawn
	// afterwards.
	Frame(() => gameplay.SendMessage("OnGUI"), EventType.MouseDown, new Vector2(Utils.getX(x), Utils.getY(y)));
	Console.WriteLine("    paused: " + GamePlayScript.isGamePaused + ", level: " + Application.loadedLevel);
	Frame(() => gameplay.SendMessage("OnGUI"), EventType.Repaint, new Vector2());
}

void Say (string text) {
	Console.WriteLine("    raised " + text);
}

void Frame (Action onGUI, EventType type, Vector2 at) {
	Event.current = new Event { type = type, mousePosition = at };
	// Emptied first so that only this pass's draws are listed.
	GUI.drawn.Clear();
	onGUI();
	if (type == EventType.Repaint) {
		foreach ((string name, Rect rect) in GUI.drawn) {
			Console.WriteLine("  drew " + name + " " + rect);
		}
	}
}

void Run (string name, Action show, Action onGUI, Func<bool> isShown) {
	Console.WriteLine("== " + name + " at " + Screen.width + "x" + Screen.height);
	show();
	Frame(onGUI, EventType.Repaint, new Vector2());
	// FindAll copies the matching entries, which matters because each Frame below clears
	// GUI.drawn. The prefix picks out buttons, since the stub Button records the skin's resource
	// path. Show is called again before each click because a click may hide the dialog.
	foreach ((string skin, Rect rect) in GUI.drawn.FindAll(entry => entry.name.StartsWith("GUISkins"))) {
		show();
		Console.WriteLine("  click " + skin);
		Frame(onGUI, EventType.MouseDown, new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2));
		Console.WriteLine("    shown: " + isShown());
	}
}
