// Stand-in for the Steam client and Steamworks.NET, written for this project: the signed-in user's integer
// stats, kept for the life of the process, and the callbacks that carry the results of stats requests.
using System;
using System.Collections.Generic;

namespace Steamworks {

public struct UserStatsReceived_t {
	public ulong m_nGameID;
	public EResult m_eResult;
}

public struct UserStatsStored_t {
	public ulong m_nGameID;
	public EResult m_eResult;
}

public sealed class Callback<T> {
	public delegate void DispatchDelegate(T param);

	static readonly List<Callback<T>> sRegistered = new List<Callback<T>>();
	static Callback() { SteamAPI.sShutdown += () => sRegistered.Clear(); }

	readonly DispatchDelegate mFunc;
	Callback(DispatchDelegate func) { mFunc = func; }

	public static Callback<T> Create(DispatchDelegate func) {
		Callback<T> callback = new Callback<T>(func);
		sRegistered.Add(callback);
		return callback;
	}

	internal static void Dispatch(T param) {
		foreach (Callback<T> callback in sRegistered.ToArray()) {
			callback.mFunc(param);
		}
	}
}

public static class SteamUserStats {
	static readonly Dictionary<string, int> sStored = new Dictionary<string, int>(); // what the server keeps
	static Dictionary<string, int> sCurrent;                                        // this client's copy, once requested

	static SteamUserStats() { SteamAPI.sShutdown += () => sCurrent = null; }

	static ulong GameId() { return (ulong)new CGameID(SteamUtils.GetAppID()); }

	public static bool RequestCurrentStats() {
		if (!SteamAPI.sRunning) {
			return false;
		}
		SteamAPI.sPending.Add(() => {
			sCurrent = new Dictionary<string, int>(sStored);
			Callback<UserStatsReceived_t>.Dispatch(new UserStatsReceived_t { m_nGameID = GameId(), m_eResult = EResult.k_EResultOK });
		});
		return true;
	}

	public static bool GetStat(string pchName, out int pData) {
		pData = 0;
		if (!SteamAPI.sRunning || sCurrent == null) {
			return false;
		}
		// An unknown name reads as 0 and returns true here, whereas Steam returns false for a stat
		// the app does not define.
		sCurrent.TryGetValue(pchName, out pData);
		return true;
	}

	public static bool SetStat(string pchName, int nData) {
		if (!SteamAPI.sRunning || sCurrent == null) {
			return false;
		}
		// Any name is accepted and created here, whereas Steam returns false for a stat the app
		// does not define.
		sCurrent[pchName] = nData;
		return true;
	}

	public static bool StoreStats() {
		if (!SteamAPI.sRunning || sCurrent == null) {
			return false;
		}
		foreach (KeyValuePair<string, int> stat in sCurrent) {
			sStored[stat.Key] = stat.Value;
		}
		QueueStored();
		return true;
	}

	public static bool ResetAllStats(bool bAchievementsToo) {
		if (!SteamAPI.sRunning) {
			return false;
		}
		sStored.Clear();
		if (sCurrent != null) {
			sCurrent.Clear();
		}
		QueueStored();
		return true;
	}

	static void QueueStored() {
		SteamAPI.sPending.Add(() =>
			Callback<UserStatsStored_t>.Dispatch(new UserStatsStored_t { m_nGameID = GameId(), m_eResult = EResult.k_EResultOK }));
	}
}

} // namespace Steamworks
