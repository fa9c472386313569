/*
 * Click runs one MouseDown GUI pass at a point scaled by At. At 1024x600, a 640x425 texture is
 * centred at ((1024−640)/2, (600−425)/2) = (192, 87.5).
 */
using System;
using UnityEngine;
using Xunit;

static class Host {

	public static Vector2 At (float x, float y) {
		return new Vector2(Utils.getX(x), Utils.getY(y));
	}

	public static void Click (Action onGUI, Vector2 at) {
		Event.current = new Event { type = EventType.MouseDown, mousePosition = at };
		GUI.drawn.Clear();
		onGUI();
	}

	public static void AssertDrawnCentred (string texture) {
		Assert.Contains((texture, new Rect(192, 87.5f, 640, 425)), GUI.drawn);
	}
}
