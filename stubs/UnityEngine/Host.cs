// Stand-in for the Unity engine, written for this project: the engine's work (messages, coroutines, frames,
// levels, cloning, look-ups, input) and the host API that the start and the tests call (see HOST_API.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine {

public static class Host {
  public static float FrameTime = 1f / 30f;
  public static string DataPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

  internal static bool mQuit;
  internal static string mLevel;
  internal static int mDownFrame = -1, mUpFrame = -1;
  internal static readonly List<string> mGuiDrawn = new List<string>(), mGuiClicks = new List<string>();
  static List<string> sGuiLast = new List<string>();
  static readonly List<string> sGuiOwners = new List<string>();
  static readonly List<GameObject> sObjects = new List<GameObject>();
  static readonly Dictionary<string, Action> sLevels = new Dictionary<string, Action>();
  static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
  static readonly List<Object> sToDestroy = new List<Object>();
  static readonly Dictionary<Tuple<Type, string>, MethodInfo> sMethods = new Dictionary<Tuple<Type, string>, MethodInfo>();
  static string sPendingLevel;
  static int sBuilding;
  static List<GameObject> sBuilt;
  static bool sInFrame, sPress, sRelease;

  // ---- host API ----

  public static void RegisterLevel(string name, Action build) { sLevels[name] = build; }

  // objects and components made inside `build` get Awake/OnEnable only when it returns
  public static void Build(Action build) {
    var outer = sBuilt;
    var built = sBuilt = new List<GameObject>();
    sBuilding++;
    try { build(); } finally {
      sBuilding--;
      sBuilt = outer;
      if (outer != null) outer.AddRange(built);
    }
    if (sBuilding > 0) return;
    foreach (var go in built) {
      if (!Active(go)) continue;
      foreach (var c in go.mComponents.ToArray()) {
        var mb = c as MonoBehaviour;
        if (mb != null) Wake(mb);
      }
    }
  }

  public static GameObject Prefab(GameObject go) { go.mPrefab = true; return go; }

  public static void LoadLevel(string name) {
    if (sInFrame) sPendingLevel = name;
    else DoLoadLevel(name);
  }

  public static void Frame() {
    sInFrame = true;
    Time.frameCount++;
    Time.time += FrameTime;
    Time.timeSinceLevelLoad += FrameTime;
    if (sPress) {
      sPress = false;
      mDownFrame = Time.frameCount;
      RaycastHit hit;
      // Only OnMouseDown is sent by this stub, unlike Unity, which also sends OnMouseUp,
      // OnMouseDrag, OnMouseEnter and the other mouse messages.
      if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) SendMessage(hit.collider.gameObject, "OnMouseDown");
    }
    if (sRelease) { sRelease = false; mUpFrame = Time.frameCount; }
    foreach (var mb in Scripts()) {
      if (mb.mAwoken && !mb.mStarted && mb.enabled && Active(mb.gameObject)) { mb.mStarted = true; Send(mb, "Start"); }
    }
    // No LateUpdate or FixedUpdate is ever sent by this stub, unlike Unity, which calls LateUpdate
    // each frame and FixedUpdate each physics step.
    foreach (var mb in Scripts()) {
      if (mb.mStarted && mb.enabled && Active(mb.gameObject)) Send(mb, "Update");
    }
    foreach (var co in sCoroutines.ToArray()) {
      if (co.mDone) continue;
      if (!Active(co.mOwner.gameObject) || co.mOwner.mDestroyed) co.mDone = true;
      else if (Ready(co)) Step(co);
    }
    sCoroutines.RemoveAll(c => c.mDone);
    foreach (var go in Live()) {
      if (!Active(go)) continue;
      foreach (var c in go.mComponents.ToArray()) {
        var anim = c as Animator;
        if (anim != null && anim.enabled && !anim.mDestroyed) anim.Tick(FrameTime);
      }
    }
    mGuiDrawn.Clear();
    sGuiOwners.Clear();
    foreach (var mb in Scripts()) {
      if (!mb.mStarted || !mb.enabled || !Active(mb.gameObject)) continue;
      int before = mGuiDrawn.Count;
      // OnGUI runs once per frame here, unlike Unity, which calls it at least twice a frame, for
      // the layout and the repaint events.
      Send(mb, "OnGUI");
      for (int i = before; i < mGuiDrawn.Count; i++) sGuiOwners.Add(mb.name);
    }
    sGuiLast = new List<string>(mGuiDrawn);
    mGuiClicks.Clear();
    while (sToDestroy.Count > 0) {
      var list = sToDestroy.ToArray();
      sToDestroy.Clear();
      foreach (var o in list) DestroyNow(o);
    }
    sInFrame = false;
    if (sPendingLevel != null) {
      string level = sPendingLevel;
      sPendingLevel = null;
      DoLoadLevel(level);
    }
  }

  public static void Wait(float seconds) {
    float end = Time.time + seconds - 1e-4f;
    while (Time.time < end && !mQuit) Frame();
  }

  public static bool QuitRequested { get { return mQuit; } }

  // the application quits: as in Unity, every live object is destroyed, so each OnDestroy runs
  public static void Quit() {
    foreach (var go in Live()) if (go.transform.parent == null) DestroyNow(go);
  }

  public static void Reset() {
    sBuilding = 0;
    sBuilt = null;
    sInFrame = false;
    foreach (var go in sObjects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
    sObjects.Clear();
    sLevels.Clear();
    sCoroutines.Clear();
    sToDestroy.Clear();
    sPendingLevel = null;
    mQuit = sPress = sRelease = false;
    mLevel = null;
    mDownFrame = mUpFrame = -1;
    Input.mousePosition = Vector3.zero;
    mGuiDrawn.Clear();
    mGuiClicks.Clear();
    sGuiLast.Clear();
    sGuiOwners.Clear();
    Time.time = Time.timeSinceLevelLoad = 0;
    Time.frameCount = 0;
    FrameTime = 1f / 30f;
  }

  public static GameObject Find(string name) { return Live().FirstOrDefault(go => go.name == name && Active(go)); }

  public static bool Click(string name) {
    foreach (var go in Live()) {
      if (go.name != name || !Active(go)) continue;
      var button = go.GetComponent<Button>();
      if (button != null) { button.Press(); return true; }
    }
    if (sGuiLast.Contains(name)) { mGuiClicks.Add(name); Frame(); return true; }
    var target = Clickable(name);
    if (target == null) return false;
    MouseOver(target);
    sPress = true;
    Frame();
    sRelease = true;
    Frame();
    return true;
  }

  public static bool Drag(string from, string to) {
    var a = Clickable(from);
    var b = Find(to);
    if (a == null || b == null) return false;
    MouseOver(a);
    Vector3 start = Input.mousePosition;
    sPress = true;
    Frame();
    MouseOver(b);
    Vector3 end = Input.mousePosition;
    const int kSteps = 5;
    for (int i = 1; i <= kSteps; i++) {
      Input.mousePosition = Vector3.Lerp(start, end, (float)i / kSteps);
      Frame();
    }
    sRelease = true;
    Frame();
    return true;
  }

  // the visible texts, images' sprites, materials, UI buttons and last OnGUI's buttons, one line each
  public static string Screen() {
    var sb = new StringBuilder();
    foreach (var go in Live()) if (go.transform.parent == null) Describe(go, sb);
    for (int i = 0; i < sGuiLast.Count; i++) sb.AppendLine(sGuiOwners[i] + ": [" + sGuiLast[i] + "]");
    return sb.ToString();
  }

  // ---- the engine ----

  static void Describe(GameObject go, StringBuilder sb) {
    if (!Active(go)) return;
    bool shown = false;
    foreach (var c in go.mComponents) {
      string text = null;
      if (c is Text) text = ((Text)c).text;
      else if (c is Image) { var image = (Image)c; var sprite = image.overrideSprite ?? image.sprite; if (sprite != null) text = sprite.name; }
      else if (c is TextMesh) { var r = go.renderer; if (r == null || r.enabled) text = ((TextMesh)c).text; }
      else if (c is GUIText && ((GUIText)c).enabled) text = ((GUIText)c).text;
      else if (c is Button) sb.AppendLine("[" + go.name + (((Button)c).interactable ? "" : " (disabled)") + "]");
      shown |= text != null;
      if (!string.IsNullOrEmpty(text)) sb.AppendLine(go.name + ": " + text.Replace("\n", " / "));
    }
    var rend = go.renderer;
    if (!shown && rend != null && rend.enabled && rend.material != null) sb.AppendLine(go.name + ": " + rend.material.name);
    foreach (Transform child in go.transform) Describe(child.gameObject, sb);
  }

  static GameObject Clickable(string name) {
    return Live().FirstOrDefault(go => go.name == name && Active(go) && go.collider != null && go.collider.enabled);
  }

  static void MouseOver(GameObject go) {
    var box = go.collider as BoxCollider;
    Vector3 p = Camera.main.WorldToScreenPoint(box != null ? go.transform.TransformPoint(box.center) : go.transform.position);
    Input.mousePosition = new Vector3(p.x, p.y, 0);
  }

  static void DoLoadLevel(string name) {
    Action build;
    if (!sLevels.TryGetValue(name, out build)) { Debug.LogError("Level '" + name + "' couldn't be loaded"); return; }
    foreach (var go in sObjects.ToArray()) {
      if (go.transform.parent == null && !go.mKeep && !Template(go)) DestroyNow(go);
    }
    mLevel = name;
    sGuiLast.Clear();
    sGuiOwners.Clear();
    Time.timeSinceLevelLoad = 0;
    Build(build);
  }

  internal static void Register(GameObject go) {
    sObjects.Add(go);
    if (sBuilding > 0) sBuilt.Add(go);
  }

  static bool Template(GameObject go) {
    for (var t = go.transform; t != null; t = t.mParent) if (t.gameObject.mPrefab) return true;
    return false;
  }

  // active in the hierarchy, alive and no template
  static bool Active(GameObject go) {
    if (go.mDestroyed) return false;
    for (var t = go.transform; t != null; t = t.mParent) if (!t.gameObject.mActive || t.gameObject.mPrefab) return false;
    return true;
  }

  internal static GameObject[] Live() { return sObjects.Where(go => !go.mDestroyed && !Template(go)).ToArray(); }

  static IEnumerable<MonoBehaviour> Scripts() {
    foreach (var go in sObjects.ToArray()) {
      foreach (var c in go.mComponents.ToArray()) {
        var mb = c as MonoBehaviour;
        if (mb != null && !mb.mDestroyed) yield return mb;
      }
    }
  }

  static MethodInfo Method(Type type, string name) {
    var key = Tuple.Create(type, name);
    MethodInfo m;
    if (sMethods.TryGetValue(key, out m)) return m;
    const BindingFlags kFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
    for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
      m = t.GetMethod(name, kFlags, null, Type.EmptyTypes, null);
    }
    return sMethods[key] = m;
  }

  // calls a message by name, private or public; an IEnumerator result runs as a coroutine
  static void Send(MonoBehaviour mb, string message) {
    var m = Method(mb.GetType(), message);
    if (m == null) return;
    try {
      var result = m.Invoke(mb, null);
      if (result is IEnumerator) StartCoroutine(mb, (IEnumerator)result);
    } catch (TargetInvocationException e) {
      Debug.LogException(e.InnerException);
    }
  }

  internal static void SendMessage(GameObject go, string message) {
    foreach (var c in go.mComponents.ToArray()) {
      var mb = c as MonoBehaviour;
      if (mb != null && !mb.mDestroyed) Send(mb, message);
    }
  }

  static void Wake(MonoBehaviour mb) {
    if (mb.mAwoken || mb.mDestroyed || !Active(mb.gameObject)) return;
    mb.mAwoken = true;
    Send(mb, "Awake");
    if (mb.enabled && !mb.mDestroyed && Active(mb.gameObject)) Send(mb, "OnEnable");
  }

  internal static Component AddComponent(GameObject go, Type type) {
    var c = (Component)Activator.CreateInstance(type, true);
    c.mGameObject = go;
    go.mComponents.Add(c);
    if (sBuilding > 0) { if (!sBuilt.Contains(go)) sBuilt.Add(go); }
    else if (c is MonoBehaviour) Wake((MonoBehaviour)c);
    return c;
  }

  internal static void Enabled(Behaviour b) {
    var mb = b as MonoBehaviour;
    if (mb != null && mb.mAwoken && Active(mb.gameObject)) Send(mb, "OnEnable");
  }

  internal static void SetActive(GameObject go, bool value) {
    if (go.mActive == value) return;
    go.mActive = value;
    // Deactivating sends no OnDisable here, unlike Unity, which calls it on each enabled script of
    // the objects that become inactive.
    if (!value) {
      foreach (var co in sCoroutines) if (!Active(co.mOwner.gameObject)) co.mDone = true;
    } else if (sBuilding == 0) {
      Activated(go, false);
    }
  }

  internal static void ParentChanged(GameObject go) {
    if (sBuilding == 0) Activated(go, true);
  }

  // Awake for scripts that never had it, OnEnable for the others (unless onlyNew)
  static void Activated(GameObject go, bool onlyNew) {
    if (!Active(go)) return;
    foreach (var c in go.mComponents.ToArray()) {
      var mb = c as MonoBehaviour;
      if (mb == null || mb.mDestroyed) continue;
      if (!mb.mAwoken) Wake(mb);
      else if (!onlyNew && mb.enabled) Send(mb, "OnEnable");
    }
    foreach (Transform child in go.transform) Activated(child.gameObject, onlyNew);
  }

  // ---- coroutines ----

  internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
    if (!Active(owner.gameObject)) {
      Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
      return null;
    }
    var co = new Coroutine { mOwner = owner };
    co.mStack.Push(routine);
    sCoroutines.Add(co);
    Step(co);
    return co;
  }

  internal static void StopCoroutines(MonoBehaviour owner) {
    foreach (var co in sCoroutines) if (co.mOwner == owner) co.mDone = true;
  }

  static bool Ready(Coroutine co) {
    object wait = co.mWait;
    if (wait is Coroutine) return ((Coroutine)wait).mDone;
    if (wait is AsyncOperation) return ((AsyncOperation)wait).isDone;
    if (Time.frameCount <= co.mFrame) return false;
    if (wait is WaitForSeconds) return Time.time >= co.mResumeAt - 1e-4f;
    return true;
  }

  // runs the coroutine to its next yield; a yielded IEnumerator runs as a nested coroutine
  static void Step(Coroutine co) {
    co.mFrame = Time.frameCount;
    while (true) {
      if (co.mStack.Count == 0) { co.mDone = true; return; }
      var top = co.mStack.Peek();
      bool more;
      try { more = top.MoveNext(); } catch (Exception e) { Debug.LogException(e); co.mDone = true; return; }
      if (!more) { co.mStack.Pop(); continue; }
      object current = top.Current;
      if (current is IEnumerator) { co.mStack.Push((IEnumerator)current); continue; }
      co.mWait = current;
      if (current is WaitForSeconds) co.mResumeAt = Time.time + ((WaitForSeconds)current).mSeconds;
      return;
    }
  }

  // ---- destroying ----

  internal static void DestroyLater(Object obj) {
    if (obj && !sToDestroy.Contains(obj)) sToDestroy.Add(obj);
  }

  internal static void DestroyNow(Object obj) {
    if (!obj || obj is Transform) return;
    var go = obj as GameObject;
    if (go != null) {
      // Only OnDestroy is sent here, unlike Unity, which first calls OnDisable on scripts that are
      // enabled and active.
      foreach (var c in go.mComponents.ToArray()) {
        var mb = c as MonoBehaviour;
        if (mb != null && mb.mAwoken && !mb.mDestroyed) Send(mb, "OnDestroy");
      }
      foreach (Transform child in go.transform) DestroyNow(child.gameObject);
      foreach (var c in go.mComponents) c.mDestroyed = true;
      go.mDestroyed = true;
      if (go.transform.mParent != null) go.transform.mParent.mChildren.Remove(go.transform);
      sObjects.Remove(go);
      return;
    }
    var comp = obj as Component;
    if (comp != null) {
      var mb = comp as MonoBehaviour;
      // As for whole objects, this stub sends no OnDisable before OnDestroy, unlike Unity.
      if (mb != null && mb.mAwoken) Send(mb, "OnDestroy");
      comp.gameObject.mComponents.Remove(comp);
    }
    obj.mDestroyed = true;
  }

  // ---- look-ups ----

  internal static GameObject FindWithTag(string tag) { return Live().FirstOrDefault(go => go.tag == tag && Active(go)); }

  internal static Object[] FindObjects(Type type) {
    var found = new List<Object>();
    foreach (var go in Live()) {
      if (!Active(go)) continue;
      if (type.IsInstanceOfType(go)) found.Add(go);
      else foreach (var c in go.mComponents) if (!c.mDestroyed && type.IsInstanceOfType(c)) found.Add(c);
    }
    var result = Array.CreateInstance(type, found.Count);
    for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
    return (Object[])result;
  }

  // ---- Instantiate ----

  // clones the whole hierarchy with every component's fields; references into the original point at the clones
  internal static Object Clone(Object original) {
    if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
    var comp = original as Component;
    var root = comp != null ? comp.gameObject : original as GameObject;
    if (root == null) {
      var copy = original.CloneFields();
      copy.name = original.name + "(Clone)";
      return copy;
    }
    var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
    GameObject clone = null;
    Build(() => {
      clone = CloneTree(root, null, map);
      clone.name = root.name + "(Clone)";
      clone.transform.localPosition = root.transform.position;
      clone.transform.localRotation = root.transform.rotation;
      foreach (var pair in map) if (pair.Value is Component && !(pair.Value is Transform)) Remap((Component)pair.Value, map);
    });
    return comp != null ? (Object)map[comp] : clone;
  }

  static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map) {
    var go = new GameObject(src.name) { tag = src.tag };
    go.mActive = src.mActive;
    map[src] = go;
    map[src.transform] = go.transform;
    if (parent != null) { go.transform.mParent = parent; parent.mChildren.Add(go.transform); }
    go.transform.localPosition = src.transform.localPosition;
    go.transform.localRotation = src.transform.localRotation;
    foreach (var c in src.mComponents) {
      if (c is Transform || c.mDestroyed) continue;
      // MemberwiseClone copies every field, including private, non-serialized and delegate fields,
      // unlike Unity's Instantiate, which copies only serialized fields and leaves the rest as a
      // new instance sets them.
      var copy = (Component)c.CloneFields();
      copy.mGameObject = go;
      var mb = copy as MonoBehaviour;
      if (mb != null) mb.mAwoken = mb.mStarted = false;
      copy.OnCloned();
      go.mComponents.Add(copy);
      map[c] = copy;
    }
    foreach (var child in src.transform.mChildren) CloneTree(child.gameObject, go.transform, map);
    return go;
  }

  static void Remap(Component c, Dictionary<Object, Object> map) {
    const BindingFlags kFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
    for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
      foreach (var f in t.GetFields(kFlags)) {
        object value = f.GetValue(c), mapped = RemapValue(value, map);
        if (!ReferenceEquals(value, mapped)) f.SetValue(c, mapped);
      }
    }
  }

  static object RemapValue(object value, Dictionary<Object, Object> map) {
    if (value == null) return null;
    Object mapped;
    if (value is Object) return map.TryGetValue((Object)value, out mapped) ? mapped : value;
    if (value is Delegate) return RemapDelegate((Delegate)value, map);
    if (value is UnityEvent) {
      var ev = (UnityEvent)Activator.CreateInstance(value.GetType());
      foreach (var call in ((UnityEvent)value).mListeners) ev.mListeners.Add((UnityAction)RemapDelegate(call, map));
      return ev;
    }
    if (value is Array) {
      var array = (Array)((Array)value).Clone();
      for (int i = 0; i < array.Length; i++) array.SetValue(RemapValue(array.GetValue(i), map), i);
      return array;
    }
    var type = value.GetType();
    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
      var list = (IList)Activator.CreateInstance(type);
      foreach (var item in (IList)value) list.Add(RemapValue(item, map));
      return list;
    }
    return value;
  }

  static Delegate RemapDelegate(Delegate d, Dictionary<Object, Object> map) {
    Delegate result = null;
    foreach (var part in d.GetInvocationList()) {
      Object target;
      var t = part.Target as Object;
      result = Delegate.Combine(result, t != null && map.TryGetValue(t, out target)
        ? Delegate.CreateDelegate(part.GetType(), target, part.Method) : part);
    }
    return result;
  }
}

} // namespace UnityEngine
