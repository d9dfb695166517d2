// Stand-in for the Unity engine (not Unity itself): the immediate-mode GUI, the screen and the UI
// Text that the scripts in src/ use. Nothing is drawn: each call of the current GUI pass is
// recorded so the host can print the screen, and a click set by the host fires the first button
// under it.
using System.Collections.Generic;

namespace UnityEngine {

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
		public Font font;
	}

	/// <summary>Host side: one recorded GUI call.</summary>
	public class gui_call {
		public string kind;
		public string text;
		public Rect rect;
		public int font_size;
		public Color color;

		public override string ToString() {
			return kind == "label" ? kind + " \"" + text + "\" " + rect + " size " + font_size + " " + color : kind + " " + text + " " + rect;
		}
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		/// <summary>Host side: the calls of the current (or last) GUI pass.</summary>
		public static readonly List<gui_call> calls = new List<gui_call>();
		/// <summary>Host side: a click for the next pass, used up by the first button under it.</summary>
		public static Vector3? click;

		public static void Label(Rect position, string text) {
			calls.Add(new gui_call { kind = "label", text = text, rect = position, font_size = skin.label.fontSize, color = skin.label.normal.textColor });
		}

		public static void DrawTexture(Rect position, Texture2D image) {
			calls.Add(new gui_call { kind = "texture", text = image.name, rect = position });
		}

		public static bool Button(Rect position, Texture2D image, string style) {
			calls.Add(new gui_call { kind = "button", text = image.name, rect = position });
			if (click.HasValue && position.Contains(click.Value)) {
				click = null;
				return true;
			}
			return false;
		}
	}

	public enum EventType {
		Repaint
	}

	/// <summary>The GUI event being handled: the frame loop runs one GUI pass a frame, the repaint.</summary>
	public class Event {
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class Screen {
		public static int width {
			get { return 1280; }
		}

		public static int height {
			get { return 720; }
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}
}
