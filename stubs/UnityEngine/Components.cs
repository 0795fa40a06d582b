// Stand-in for the Unity engine, written for this project: renderers, colliders, camera, physics, input,
// assets (materials, textures, text assets, Resources, WWW), text meshes and the Animator.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

public class Renderer : Component {
  public bool enabled { get; set; } = true;
  public Material material { get; set; }
}

public class MeshRenderer : Renderer { }

public class Collider : Component {
  public bool enabled { get; set; } = true;
  /// <summary>
  /// Only BoxCollider overrides this, so any other collider never reports a ray hit in this stub,
  /// unlike Unity, where every collider type can be hit.
  /// </summary>
  internal virtual bool Intersect(Ray ray, out float distance) { distance = 0; return false; }
}

// centred on its transform's world position (+center), turned with its transform
public class BoxCollider : Collider {
  public Vector3 center;
  public Vector3 size = Vector3.one;
  internal override bool Intersect(Ray ray, out float distance) {
    distance = 0;
    Quaternion inv = Quaternion.Inverse(transform.rotation);
    Vector3 o = inv * (ray.origin - transform.TransformPoint(center)), d = inv * ray.direction;
    float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, hh = { size.x / 2, size.y / 2, size.z / 2 };
    float near = float.NegativeInfinity, far = float.PositiveInfinity;
    for (int i = 0; i < 3; i++) {
      if (Math.Abs(dd[i]) < 1e-9f) {
        if (Math.Abs(oo[i]) > hh[i]) return false;
        continue;
      }
      float t1 = (-hh[i] - oo[i]) / dd[i], t2 = (hh[i] - oo[i]) / dd[i];
      near = Math.Max(near, Math.Min(t1, t2));
      far = Math.Min(far, Math.Max(t1, t2));
    }
    if (near > far || far < 0) return false;
    distance = Math.Max(near, 0);
    return true;
  }
}

// looks straight down the -y axis: screen (x, y) is the ray from (x, 100, y); one pixel is one world unit
public class Camera : Behaviour {
  static Camera sMain;
  public static Camera main {
    get {
      if (!sMain) {
        var go = new GameObject("Main Camera") { tag = "MainCamera" };
        go.transform.position = new Vector3(0, 100f, 0);
        sMain = go.AddComponent<Camera>();
        DontDestroyOnLoad(go);
      }
      return sMain;
    }
  }
  public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, 100f, p.y), new Vector3(0, -1, 0)); }
  public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x, p.z, 100f - p.y); }
}

public static class Physics {
  // the nearest enabled collider of an active object that the ray passes through
  public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
    hitInfo = new RaycastHit();
    float best = float.PositiveInfinity;
    foreach (var go in Host.Live()) {
      if (!go.activeInHierarchy) continue;
      foreach (var c in go.mComponents) {
        var col = c as Collider;
        float d;
        if (col != null && !col.mDestroyed && col.enabled && col.Intersect(ray, out d) && d < best) {
          best = d;
          hitInfo = new RaycastHit { collider = col, distance = d, point = ray.origin + ray.direction * d };
        }
      }
    }
    return hitInfo.collider != null;
  }
}

public static class Input {
  public static Vector3 mousePosition { get; internal set; }
  /// <summary>
  /// Only button 0 is ever down or up in this stub, unlike Unity, which also reports the right and
  /// middle buttons.
  /// </summary>
  public static bool GetMouseButtonDown(int button) { return button == 0 && Host.mDownFrame == Time.frameCount; }
  public static bool GetMouseButtonUp(int button) { return button == 0 && Host.mUpFrame == Time.frameCount; }
}

public static class Screen {
  /// <summary>
  /// A fixed 1024 by 768 in this stub, unlike Unity, which gives the current window or screen size.
  /// </summary>
  public static int width { get { return 1024; } }
  public static int height { get { return 768; } }
}

public class Material : Object {
  public Color color = Color.white;
  public Texture mainTexture { get; set; }
  public Material() { }
  public Material(string name) { this.name = name; }
  /// <summary>
  /// Copies only name, colour and main texture, unlike Unity, which copies the shader and every
  /// property.
  /// </summary>
  public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
}

public class Texture : Object { }
public class Texture2D : Texture { }

public class MovieTexture : Texture {
  public bool isPlaying { get; private set; }
  public void Play() { isPlaying = true; Debug.Log("MovieTexture " + name + ": playing"); }
  public void Stop() { isPlaying = false; }
}

public class Sprite : Object { }
public class Font : Object { }
public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

public class TextAsset : Object {
  readonly string mText;
  public TextAsset(string text, string name = "") { mText = text; this.name = name; }
  public string text { get { return mText; } }
}

public class TextMesh : Component {
  public string text { get; set; } = string.Empty;
  public Color color { get; set; } = Color.white;
  public Font font { get; set; }
  public int fontSize { get; set; }
  public FontStyle fontStyle { get; set; }
  public float characterSize { get; set; } = 1f;
}

public class GUIText : Behaviour {
  public string text { get; set; } = string.Empty;
}

public static class Resources {
  static string sRoot;
  static readonly string[] kImages = { ".png", ".jpg", ".jpeg", ".tga", ".bmp", ".gif", ".psd" };
  static readonly string[] kTexts = { ".txt", ".csv", ".json", ".xml", ".bytes", ".html", ".htm", ".yaml" };
  // where the assets lie; default: the data folder's sibling "Resources"
  public static string Root {
    get { return sRoot ?? Path.Combine(Path.GetDirectoryName(Host.DataPath.TrimEnd('/', '\\')) ?? ".", "Resources"); }
    set { sRoot = value; }
  }

  public static ResourceRequest LoadAsync<T>(string path) where T : Object {
    // The request is done at once here, unlike Unity, where a ResourceRequest finishes over later
    // frames.
    var req = new ResourceRequest { isDone = true };
    string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
    if (!Directory.Exists(dir)) return req;
    foreach (var file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*")) {
      if (Path.GetFileNameWithoutExtension(file) != Path.GetFileName(path)) continue;
      string ext = Path.GetExtension(file).ToLowerInvariant();
      Object asset = null;
      // An image gives a Texture2D holding only a name and no pixels, unlike Unity, which loads
      // the image data.
      if (Array.IndexOf(kImages, ext) >= 0) asset = new Texture2D { name = Path.GetFileName(path) };
      else if (Array.IndexOf(kTexts, ext) >= 0) asset = new TextAsset(File.ReadAllText(file), Path.GetFileName(path));
      if (asset is T) { req.asset = asset; break; }
    }
    return req;
  }
}

// reads a file URL (file:// or a plain path); done at once
public class WWW {
  public WWW(string url) {
    string path = url.StartsWith("file://") ? url.Substring(7) : url;
    if (File.Exists(path)) bytes = File.ReadAllBytes(path);
    else bytes = new byte[0];
  }
  public bool isDone { get { return true; } }
  public byte[] bytes { get; private set; }
}

public struct AnimatorStateInfo {
  public int nameHash;
}

// the animator's state machine, declared by the start
public class AnimatorController {
  internal readonly List<string> mStates = new List<string>();
  internal readonly List<KeyValuePair<int, string>> mTriggers = new List<KeyValuePair<int, string>>();
  internal readonly List<Tuple<int, bool, string>> mBools = new List<Tuple<int, bool, string>>();
  internal readonly List<Tuple<string, float, string>> mEvents = new List<Tuple<string, float, string>>();
  internal readonly List<Tuple<string, float, string>> mNext = new List<Tuple<string, float, string>>();

  public AnimatorController State(string name) { mStates.Add(name); return this; }
  public AnimatorController OnTrigger(string trigger, string toState) {
    mTriggers.Add(new KeyValuePair<int, string>(Animator.StringToHash(trigger), toState)); return this;
  }
  public AnimatorController OnBool(string param, bool value, string toState) {
    mBools.Add(Tuple.Create(Animator.StringToHash(param), value, toState)); return this;
  }
  public AnimatorController Event(string state, float time, string method) {
    mEvents.Add(Tuple.Create(Resolve(state), time, method)); return this;
  }
  public AnimatorController Next(string state, float after, string toState) {
    mNext.Add(Tuple.Create(Resolve(state), after, toState)); return this;
  }
  // a full path name or the short name after the last '.'
  internal string Resolve(string name) {
    foreach (var s in mStates) if (s == name || s.EndsWith("." + name)) return s;
    return name;
  }
}

public class Animator : Behaviour {
  public AnimatorController controller;
  string mState;
  float mStateTime;
  Dictionary<int, bool> mBoolValues = new Dictionary<int, bool>();
  List<int> mTriggersSet = new List<int>();
  List<int> mChangedBools = new List<int>();

  public static int StringToHash(string name) {
    unchecked {
      uint h = 2166136261;
      foreach (char c in name) h = (h ^ c) * 16777619;
      return (int)h;
    }
  }

  public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
  public void SetBool(int id, bool value) {
    bool old;
    if (mBoolValues.TryGetValue(id, out old) && old == value) return;
    mBoolValues[id] = value;
    if (!mChangedBools.Contains(id)) mChangedBools.Add(id);
  }
  public bool GetBool(int id) { bool v; return mBoolValues.TryGetValue(id, out v) && v; }
  public bool GetBool(string name) { return GetBool(StringToHash(name)); }
  public void SetTrigger(int id) { if (!mTriggersSet.Contains(id)) mTriggersSet.Add(id); }
  public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
  /// <summary>
  /// The layer is ignored, and normalizedTime is kept as seconds already spent in the state, unlike
  /// Unity, which plays on that layer and reads normalizedTime as a fraction of the state's length.
  /// </summary>
  public void Play(string stateName, int layer, float normalizedTime) {
    mState = controller != null ? controller.Resolve(stateName) : stateName;
    mStateTime = normalizedTime;
  }
  public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) {
    Begin();
    return new AnimatorStateInfo { nameHash = mState == null ? 0 : StringToHash(mState) };
  }

  void Begin() {
    if (mState == null && controller != null && controller.mStates.Count > 0) { mState = controller.mStates[0]; mStateTime = 0; }
  }
  void Go(string state) { mState = controller.Resolve(state); mStateTime = 0; }

  // one frame: trigger and bool transitions, time in the state, animation events, exit-time transitions
  internal void Tick(float dt) {
    if (controller == null) return;
    Begin();
    foreach (var id in mTriggersSet.ToArray()) {
      var rule = controller.mTriggers.Find(t => t.Key == id);
      if (rule.Value != null) { mTriggersSet.Remove(id); Go(rule.Value); }
    }
    foreach (var id in mChangedBools) {
      var rule = controller.mBools.Find(b => b.Item1 == id && b.Item2 == mBoolValues[id]);
      if (rule != null) Go(rule.Item3);
    }
    mChangedBools.Clear();
    float prev = mStateTime;
    mStateTime += dt;
    string state = mState;
    foreach (var e in controller.mEvents) {
      if (e.Item1 == state && prev <= e.Item2 && e.Item2 < mStateTime) Host.SendMessage(gameObject, e.Item3);
    }
    var next = controller.mNext.Find(n => n.Item1 == mState);
    if (next != null && mStateTime >= next.Item2) Go(next.Item3);
  }

  internal override void OnCloned() {
    mBoolValues = new Dictionary<int, bool>(mBoolValues);
    mTriggersSet = new List<int>(mTriggersSet);
    mChangedBools = new List<int>(mChangedBools);
  }
}

} // namespace UnityEngine
