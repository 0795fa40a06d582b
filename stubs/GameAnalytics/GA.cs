// Stand-in for the GameAnalytics SDK (GA), written for this project: nothing is sent; each event and the custom
// user id are written to the log, one line each.
using UnityEngine;

public static class GA {
	public static class API {
		public static class Design {
			public static void NewEvent(string eventName) {
				Debug.Log("GA event: " + eventName);
			}

			public static void NewEvent(string eventName, float eventValue) {
				Debug.Log("GA event: " + eventName + " = " + eventValue);
			}
		}
	}

	public static class SettingsGA {
		public static void SetCustomUserID(string customID) {
			Debug.Log("GA user id: " + customID);
		}
	}
}
