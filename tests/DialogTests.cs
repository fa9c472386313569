/*
 * Checks each dialog at 1024x600. A test subscribes to the dialog's events, shows it and clicks
 * design coordinates through Host. It then asserts which events fired and in what order, whether
 * the background is drawn centred and whether the dialog is still shown. The last test checks that
 * a shown dialog draws buttons and that, once hidden, it draws nothing, so clicks on the former
 * button areas raise nothing.
 */
using System;
using UnityEngine;
using Xunit;

public class DialogTests {
	/// <summary>
	/// xUnit creates a new instance for each test, so this starts empty in every test.
	/// </summary>
	string raised = "";

	public DialogTests () {
		// Screen is static. The constructor runs before every test, and parallel runs are turned
		// off in MainMenuTests.
		Screen.SetResolution(1024, 600, true);
	}

	[Fact]
	public void LevelLockedDialogOkHides () {
		LevelLockedDialog dialog = new LevelLockedDialog();
		dialog.sound_click += () => raised += "sound_click";
		dialog.Show();
		Host.Click(dialog.OnGUI, Host.At(360, 320));
		// The draw list checked is the one from the click just made, because Click clears it
		// first.
		Host.AssertDrawnCentred("Dialogs/Dialog_Level_Locked");
		Assert.Equal("sound_click", raised);
		Assert.False(dialog.isShown);
	}

	[Fact]
	public void NoCoinsDialogButtons () {
		NoCoinsDialog dialog = new NoCoinsDialog();
		dialog.NoCoins_Button_Morecoins_OnClick += () => raised += "Morecoins ";
		dialog.NoCoins_Button_Later_OnClick += () => raised += "Later";
		dialog.Show();
		Host.Click(dialog.OnGUI, Host.At(450, 315));
		Host.AssertDrawnCentred("Dialogs/Dialog_Not_Enough_Coins");
		// The expected string fixes the order: the first click must hit More coins and this one
		// Later, and neither may hide the dialog.
		Host.Click(dialog.OnGUI, Host.At(220, 315));
		Assert.Equal("Morecoins Later", raised);
		Assert.True(dialog.isShown);
	}

	[Fact]
	public void NotEnoughCashDialogOkHides () {
		NotEnoughCashDialog dialog = new NotEnoughCashDialog();
		dialog.NoCash_Button_Ok_OnClick += () => raised += "Ok";
		dialog.Show();
		Host.Click(dialog.OnGUI, Host.At(330, 270));
		Host.AssertDrawnCentred("Dialogs/Dialog_Not_Enough_Cash");
		Assert.Equal("Ok", raised);
		Assert.False(dialog.isShown);
	}

	[Fact]
	public void NotEnoughCoinsDialogOkHides () {
		NotEnoughCoinsDialog dialog = new NotEnoughCoinsDialog();
		dialog.Show();
		Host.Click(dialog.OnGUI, Host.At(330, 315));
		// Expects the same background texture as NoCoinsDialog.
		Host.AssertDrawnCentred("Dialogs/Dialog_Not_Enough_Coins");
		Assert.False(dialog.isShown);
	}

	[Fact]
	public void RateUsDialogButtons () {
		RateUsDialog dialog = new RateUsDialog();
		dialog.RateUs_Button_Sure_OnClick += () => raised += "Sure ";
		dialog.RateUs_Button_Later_OnClick += () => raised += "Later";
		dialog.Show();
		Host.Click(dialog.OnGUI, Host.At(210, 300));
		Host.AssertDrawnCentred("Dialogs/Dialog_Rateus");
		Host.Click(dialog.OnGUI, Host.At(430, 300));
		Assert.Equal("Sure Later", raised);
		Assert.True(dialog.isShown);
	}

	[Fact]
	public void UnlockCarDialogButtons () {
		UnlockCarDialog dialog = new UnlockCarDialog();
		dialog.UnlockCar_Yes_OnClick += () => raised += "Yes ";
		dialog.UnlockCar_No_OnClick += () => raised += "No";
		dialog.Show();
		Host.Click(dialog.OnGUI, Host.At(460, 330));
		Host.AssertDrawnCentred("Dialogs/Dialog_Unlock");
		Host.Click(dialog.OnGUI, Host.At(250, 330));
		Assert.Equal("Yes No", raised);
		Assert.True(dialog.isShown);
	}

	[Fact]
	public void ControlHelpOk () {
		control_help dialog = new control_help();
		dialog.button_ok_click += () => raised += "button_ok_click";
		dialog.showed();
		Host.Click(dialog.OnGUI, Host.At(460, 315));
		Host.AssertDrawnCentred("Dialogs/help");
		Assert.Equal("button_ok_click", raised);
		// Unlike the OK buttons above, this one is expected to leave the dialog shown.
		Assert.True(dialog.isshow);
	}

	[Fact]
	public void LicenceOk () {
		licence dialog = new licence();
		dialog.On_Ok_Click += () => raised += "On_Ok_Click";
		dialog.show();
		Host.Click(dialog.OnGUI, Host.At(250, 295));
		Host.AssertDrawnCentred("rewards/learner");
		Assert.Equal("On_Ok_Click", raised);
		Assert.True(dialog.ishow);
	}

	[Fact]
	public void HiddenDialogsDrawNothingAndClicksOutsideButtonsRaiseNothing () {
		LevelLockedDialog levelLocked = new LevelLockedDialog();
		NoCoinsDialog noCoins = new NoCoinsDialog();
		NotEnoughCashDialog notEnoughCash = new NotEnoughCashDialog();
		NotEnoughCoinsDialog notEnoughCoins = new NotEnoughCoinsDialog();
		RateUsDialog rateUs = new RateUsDialog();
		UnlockCarDialog unlockCar = new UnlockCarDialog();
		control_help help = new control_help();
		licence licence = new licence();
		(Action show, Action hide, Action onGUI)[] dialogs = {
			(levelLocked.Show, levelLocked.Hide, levelLocked.OnGUI), (noCoins.Show, noCoins.Hide, noCoins.OnGUI),
			(notEnoughCash.Show, notEnoughCash.Hide, notEnoughCash.OnGUI), (rateUs.Show, rateUs.Hide, rateUs.OnGUI),
			(notEnoughCoins.Show, notEnoughCoins.Hide, notEnoughCoins.OnGUI),
			(unlockCar.Show, unlockCar.Hide, unlockCar.OnGUI), (help.showed, help.notshow, help.OnGUI),
			(licence.show, licence.hide, licence.OnGUI)
		};
		foreach ((Action show, Action hide, Action onGUI) in dialogs) {
			show();
			// (5, 5) scales to (6.4, 6.25) and is expected to miss every button. The pass still
			// lists the buttons, because the stub Button records on every event type.
			Host.Click(onGUI, Host.At(5, 5));
			var buttons = GUI.drawn.FindAll(entry => entry.name.StartsWith("GUISkins"));
			Assert.NotEmpty(buttons);
			// After hiding, a click one pixel inside each former button, which counts as inside
			// under Rect.Contains, must find nothing drawn. So a hidden dialog may make no Button
			// call.
			hide();
			foreach ((string skin, Rect rect) in buttons) {
				Host.Click(onGUI, new Vector2(rect.x + 1, rect.y + 1));
				Assert.Empty(GUI.drawn);
			}
		}
	}
}
