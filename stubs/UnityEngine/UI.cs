// Stand-in for the Unity engine, written for this project: immediate-mode GUI (GUI, GUIStyle, GUIContent),
// click events, and the UnityEngine.UI components the scripts use (Button, Image, Text).
using System;
using System.Collections.Generic;

namespace UnityEngine {

public delegate void UnityAction();

public class UnityEvent {
  internal List<UnityAction> mListeners = new List<UnityAction>();
  public void AddListener(UnityAction call) { mListeners.Add(call); }
  public void Invoke() { foreach (var call in mListeners.ToArray()) call(); }
}

public static class GUI {
  // true in the OnGUI after its label was clicked
  public static bool Button(Rect position, string text) {
    Host.mGuiDrawn.Add(text);
    return Host.mGuiClicks.Remove(text);
  }
}

public class GUIContent {
  public string text;
  public GUIContent(string text) { this.text = text; }
}

public class GUIStyle {
  public Font font;
  public int fontSize;
  public FontStyle fontStyle;
  // plain measure: half the font size (default 12) per character, one font size per line
  public Vector2 CalcSize(GUIContent content) {
    float size = fontSize > 0 ? fontSize : 12;
    string[] lines = (content.text ?? string.Empty).Split('\n');
    int longest = 0;
    foreach (var line in lines) longest = Math.Max(longest, line.Length);
    return new Vector2(longest * size * 0.5f, lines.Length * size);
  }
}

} // namespace UnityEngine

namespace UnityEngine.UI {

public class Graphic : MonoBehaviour { }

public class Text : Graphic {
  public string text { get; set; } = string.Empty;
}

public class Image : Graphic {
  public Sprite sprite { get; set; }
  public Sprite overrideSprite { get; set; }
}

public class Selectable : MonoBehaviour {
  public bool interactable { get; set; } = true;
  public Image image { get; set; }
}

// runs its click listeners only while interactable
public class Button : Selectable {
  public class ButtonClickedEvent : UnityEvent { }
  public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
  /// <summary>
  /// This ignores whether the GameObject is active; Unity's Button also needs it active in the
  /// hierarchy.
  /// </summary>
  internal void Press() { if (interactable && enabled) onClick.Invoke(); }
}

} // namespace UnityEngine.UI
