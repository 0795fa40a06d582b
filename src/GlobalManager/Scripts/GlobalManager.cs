/*
 * Provides a per-type singleton base for MonoBehaviours. The first instance of T to wake becomes
 * Instance and survives scene loads, and any later one destroys its whole GameObject. OnDestroy
 * clears Instance only when the registered instance itself goes away, so destroying a duplicate
 * never wipes it.
 */
using UnityEngine;

public class GlobalManager<T> : MonoBehaviour
where T : GlobalManager<T> {

  const string kWarning =
    "GlobalManager<{0}> {2} on GameObject \"{1}\" will {3} components:{4}!";

  public static T Instance { get; private set; }

  public virtual void Awake() {
    if (Instance == null) {
      WarnAboutExtraComponents("creation", "create extra permanent");
      Instance = this as T;
      DontDestroyOnLoad(gameObject);
    } else {
      WarnAboutExtraComponents("cleanup", "delete extra");
      // Destroy removes the entire GameObject, so any other components on it are lost too; the
      // warning logged just before lists them.
      Destroy(gameObject);
    }
  }

  public virtual void OnDestroy() {
    if (Instance == this as T) {
      Instance = null;
    }
  }

  void WarnAboutExtraComponents(string op, string warn) {
    var components = gameObject.GetComponents(typeof(MonoBehaviour));
    if (components.Length > 1) {
      string cmptList = string.Empty;
      foreach (var component in components) {
        if (component.GetType() != typeof(T)) {
          cmptList += " " + component.GetType().ToString();
        }
      }
      string warning = string.Format(kWarning, typeof(T).ToString(), gameObject.name, op, warn, cmptList);
      Debug.LogWarning(warning);
    }
  }

} // class GlobalManager
