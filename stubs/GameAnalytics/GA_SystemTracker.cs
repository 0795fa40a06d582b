// Stand-in for the GameAnalytics SDK's GA_SystemTracker, written for this project: the one live tracker object,
// kept across levels; it tracks and sends nothing.
using UnityEngine;

public class GA_SystemTracker : MonoBehaviour {
	public static GA_SystemTracker GA_SYSTEMTRACKER;

	void Awake() {
		if (GA_SYSTEMTRACKER) {
			Destroy(gameObject);
			return;
		}
		GA_SYSTEMTRACKER = this;
		DontDestroyOnLoad(gameObject);
	}

	void OnDestroy() {
		if (GA_SYSTEMTRACKER == this) {
			GA_SYSTEMTRACKER = null;
		}
	}
}
