// Stands in for the Unity engine: the screen, immediate-mode GUI, input events and Resources.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Screen {
		public static int width = 800;
		public static int height = 480;

		/// <summary>
		/// The fullscreen argument is ignored here; Unity applies it.
		/// </summary>
		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum EventType {
		MouseDown,
		Repaint
	}

	public class Event {
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
	}

	public static class GUI {
		public static bool enabled = true;
		public static GUISkin skin;
		public static int depth;
		public static List<(string name, Rect rect)> drawn = new List<(string name, Rect rect)>();

		/// <summary>
		/// Reports a click on MouseDown inside position and reads skin.name, so a skin must be set;
		/// Unity's GUI.Button reports the click on mouse release.
		/// </summary>
		public static bool Button (Rect position, string text) {
			drawn.Add((skin.name, position));
			return enabled && Event.current.type == EventType.MouseDown && position.Contains(Event.current.mousePosition);
		}

		public static void DrawTexture (Rect position, Texture2D image) {
			drawn.Add((image.name, position));
		}
	}

	public class Texture2D : Object {
		public int width, height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUISkin : Object {
		public GUIStyle button = new GUIStyle();
	}

	public static class Resources {

		public static Object Load (string path, Type systemTypeInstance) {
			Object asset = Load(path);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		public static Object Load (string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			Object asset = null;
			if (File.Exists(file + ".png")) {
				byte[] png = File.ReadAllBytes(file + ".png");
				asset = new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
			} else if (File.Exists(file + ".guiskin")) {
				string[] size = File.ReadAllText(file + ".guiskin").Split(' ');
				GUISkin skin = new GUISkin();
				skin.button.normal.background = skin.button.active.background = new Texture2D(int.Parse(size[0]), int.Parse(size[1]));
				asset = skin;
			}
			if (asset != null) {
				asset.name = path;
			}
			return asset;
		}
	}
}
