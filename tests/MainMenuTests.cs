/*
 * Checks that a click on Mainmenu, after Start on Menu, prints works exactly once. The assembly
 * attribute runs tests one at a time, since they share static engine state and Console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests {

	[Fact]
	public void TouchingMainmenuLogsWorks () {
		GameObject mainmenu = new GameObject("Mainmenu");
		mainmenu.AddComponent<Dailogesbutton>();
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<check>();
		menu.SendMessage("Start");
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		mainmenu.SendMessage("OnMouseDown");
		Assert.Equal("works" + Environment.NewLine, output.ToString());
	}
}
