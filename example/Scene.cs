using System.IO;
using UnityEngine;
using UnityEngine.UI;

// Small helpers to make what a scene holds: objects, texts, buttons, placeholder art and data files.
public static class Scene
{
  public static GameObject Obj(string name, GameObject parent = null, string tag = null)
  {
    var go = new GameObject(name);
    if (parent != null) go.transform.parent = parent.transform;
    if (tag != null) go.tag = tag;
    return go;
  }

  public static T Add<T>(string name, GameObject parent = null) where T : Component
  {
    return Obj(name, parent).AddComponent<T>();
  }

  public static Text Text(string name, string text, GameObject parent = null)
  {
    var t = Add<Text>(name, parent);
    t.text = text;
    return t;
  }

  // A button named after its label; a click calls `action` (a script's method), as the inspector's onClick would.
  public static Button Button(string label, UnityAction action, GameObject parent = null)
  {
    var go = Obj(label, parent);
    var b = go.AddComponent<Button>();
    b.image = go.AddComponent<Image>();
    b.onClick.AddListener(action);
    return b;
  }

  // Blank placeholders for missing art.
  public static Material Mat(string name) { return new Material(name); }
  public static Sprite Sprite(string name) { return new Sprite { name = name }; }

  // A TextAsset read from the data files shipped with the build.
  public static TextAsset Data(string file)
  {
    string path = Path.Combine(System.AppContext.BaseDirectory, "Assets", "Data", file);
    return new TextAsset(File.ReadAllText(path), Path.GetFileNameWithoutExtension(file));
  }
}
