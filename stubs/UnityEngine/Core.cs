// Stand-in for the Unity engine, written for this project: objects, components, game objects, transforms,
// coroutine yield types, Debug, Application and Time. The engine's work itself is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

public class Object {
  string mName = string.Empty;
  internal bool mDestroyed;

  public virtual string name { get { return mName; } set { mName = value; } }

  // a destroyed object compares equal to null and is false
  public static bool operator ==(Object a, Object b) {
    bool aNull = (object)a == null || a.mDestroyed, bNull = (object)b == null || b.mDestroyed;
    return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
  }
  public static bool operator !=(Object a, Object b) { return !(a == b); }
  public static implicit operator bool(Object o) { return (object)o != null && !o.mDestroyed; }
  public override bool Equals(object o) { return ReferenceEquals(this, o); }
  public override int GetHashCode() { return base.GetHashCode(); }
  public override string ToString() { return name + " (" + GetType().Name + ")"; }
  internal Object CloneFields() { return (Object)MemberwiseClone(); }

  public static Object Instantiate(Object original) { return Host.Clone(original); }
  public static void Destroy(Object obj) { Host.DestroyLater(obj); }
  public static void DestroyImmediate(Object obj) { Host.DestroyNow(obj); }
  public static void DontDestroyOnLoad(Object obj) {
    var c = obj as Component;
    var go = c != null ? c.gameObject : obj as GameObject;
    if (go != null) go.transform.root.gameObject.mKeep = true;
  }
  public static Object[] FindObjectsOfType(Type type) { return Host.FindObjects(type); }
}

public class Component : Object {
  internal GameObject mGameObject;
  public GameObject gameObject { get { return mGameObject; } }
  public Transform transform { get { return mGameObject.transform; } }
  public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }
  public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }
  public T GetComponent<T>() where T : Component { return mGameObject.GetComponent<T>(); }
  public Component GetComponent(Type type) { return mGameObject.GetComponent(type); }
  public Component[] GetComponents(Type type) { return mGameObject.GetComponents(type); }
  public bool CompareTag(string tag) { return mGameObject.CompareTag(tag); }
  public Renderer renderer { get { return mGameObject.renderer; } }
  public Collider collider { get { return mGameObject.collider; } }
  internal virtual void OnCloned() { }
}

public class Behaviour : Component {
  bool mEnabled = true;
  public bool enabled {
    get { return mEnabled; }
    // Turning a behaviour off sends no OnDisable in this stub, unlike Unity, which calls it.
    set { if (mEnabled == value) return; mEnabled = value; if (value) Host.Enabled(this); }
  }
}

public class MonoBehaviour : Behaviour {
  internal bool mAwoken, mStarted;
  public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
}

public sealed class GameObject : Object {
  internal readonly List<Component> mComponents = new List<Component>();
  internal bool mActive = true, mPrefab, mKeep;
  readonly Transform mTransform;

  public GameObject() : this("New Game Object") { }
  public GameObject(string name) {
    this.name = name;
    mTransform = new Transform();
    mTransform.mGameObject = this;
    mComponents.Add(mTransform);
    Host.Register(this);
  }

  public string tag { get; set; } = "Untagged";
  public Transform transform { get { return mTransform; } }
  public bool activeSelf { get { return mActive; } }
  public bool activeInHierarchy {
    get { return mActive && (mTransform.parent == null || mTransform.parent.gameObject.activeInHierarchy); }
  }
  public void SetActive(bool value) { Host.SetActive(this, value); }
  public bool CompareTag(string tag) { return this.tag == tag; }

  public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
  public Component GetComponent(Type type) {
    foreach (var c in mComponents) if (!c.mDestroyed && type.IsInstanceOfType(c)) return c;
    return null;
  }
  public Component[] GetComponents(Type type) {
    return mComponents.FindAll(c => !c.mDestroyed && type.IsInstanceOfType(c)).ToArray();
  }
  public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
  public Component AddComponent(Type type) { return Host.AddComponent(this, type); }

  public Renderer renderer { get { return GetComponent<Renderer>(); } }
  public Collider collider { get { return GetComponent<Collider>(); } }
  public GUIText guiText { get { return GetComponent<GUIText>(); } }

  public static GameObject FindGameObjectWithTag(string tag) { return Host.FindWithTag(tag); }
}

public class Transform : Component, IEnumerable {
  internal Transform mParent;
  internal readonly List<Transform> mChildren = new List<Transform>();
  Vector3 mLocalPosition;
  Quaternion mLocalRotation = Quaternion.identity;

  public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }
  public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; } }
  public Vector3 position {
    get { return mParent == null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
    set { mLocalPosition = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * (value - mParent.position); }
  }
  public Quaternion rotation {
    get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
    set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
  }
  public Transform parent { get { return mParent; } set { SetParent(value); } }
  public Transform root { get { return mParent == null ? this : mParent.root; } }

  // a new parent keeps the world position and rotation
  public void SetParent(Transform newParent) {
    Vector3 pos = position;
    Quaternion rot = rotation;
    if (mParent != null) mParent.mChildren.Remove(this);
    mParent = newParent;
    if (newParent != null) newParent.mChildren.Add(this);
    position = pos;
    rotation = rot;
    Host.ParentChanged(gameObject);
  }

  /// <summary>
  /// Scale is not modelled: points are only rotated and moved here, unlike Unity, which also
  /// applies the transform's scale.
  /// </summary>
  public Vector3 TransformPoint(Vector3 p) { return position + rotation * p; }
  public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
  public IEnumerator GetEnumerator() { return mChildren.ToArray().GetEnumerator(); }
}

public class YieldInstruction { }

public sealed class Coroutine : YieldInstruction {
  internal MonoBehaviour mOwner;
  internal readonly Stack<IEnumerator> mStack = new Stack<IEnumerator>();
  internal object mWait;
  internal float mResumeAt;
  internal int mFrame;
  internal bool mDone;
}

public sealed class WaitForSeconds : YieldInstruction {
  internal float mSeconds;
  public WaitForSeconds(float seconds) { mSeconds = seconds; }
}

public class AsyncOperation : YieldInstruction {
  public bool isDone { get; internal set; }
  /// <summary>
  /// Only 0 or 1 here, unlike Unity, where progress also takes values in between while loading.
  /// </summary>
  public float progress { get { return isDone ? 1f : 0f; } }
}

public class ResourceRequest : AsyncOperation {
  public Object asset { get; internal set; }
}

public enum LogType { Log, Warning, Error, Exception }

public static class Debug {
  public static event Action<LogType, string> Logged;
  static void Write(LogType type, string text) {
    Console.Out.WriteLine(type == LogType.Log ? text : "Log" + type + ": " + text);
    if (Logged != null) Logged(type, text);
  }
  public static void Log(object message) { Write(LogType.Log, message + ""); }
  /// <summary>
  /// The context is ignored here; in Unity it ties the message to that object in the editor
  /// console.
  /// </summary>
  public static void Log(object message, Object context) { Log(message); }
  public static void LogWarning(object message) { Write(LogType.Warning, message + ""); }
  public static void LogWarning(object message, Object context) { LogWarning(message); }
  public static void LogError(object message) { Write(LogType.Error, message + ""); }
  public static void LogError(object message, Object context) { LogError(message); }
  public static void LogException(Exception exception) { Write(LogType.Exception, exception + ""); }
}

public static class Application {
  public static void LoadLevel(string name) { Host.LoadLevel(name); }
  public static void Quit() { Host.mQuit = true; }
  public static string streamingAssetsPath { get { return Host.DataPath; } }
  public static string loadedLevelName { get { return Host.mLevel; } }
}

public static class Time {
  /// <summary>
  /// A fixed step set by the host, unlike Unity, where it is the measured duration of the last
  /// frame.
  /// </summary>
  public static float deltaTime { get { return Host.FrameTime; } }
  public static float time { get; internal set; }
  public static float timeSinceLevelLoad { get; internal set; }
  public static int frameCount { get; internal set; }
}

[AttributeUsage(AttributeTargets.Class)]
public sealed class AddComponentMenu : Attribute {
  public AddComponentMenu(string menuName) { }
}

} // namespace UnityEngine
