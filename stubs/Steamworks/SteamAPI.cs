// Stand-in for the Steam client and Steamworks.NET, written for this project: a local Steam client with one
// signed-in user. Only the members SteamManager and SteamStatsAndAchievements call. Setting the environment
// variable STEAM_OFFLINE=1 (read at Init) plays "Steam is not running": SteamAPI.Init fails.
using System;
using System.Collections.Generic;
using System.Text;

namespace Steamworks {

public struct AppId_t {
	public uint m_AppId;
	public static explicit operator AppId_t(uint value) { return new AppId_t { m_AppId = value }; }
}

public struct CSteamID {
	public ulong m_SteamID;
	public override string ToString() { return m_SteamID.ToString(); }
}

public struct CGameID {
	public ulong m_GameID;
	public CGameID(AppId_t appId) { m_GameID = appId.m_AppId; } // an app's game id: the app id, type "app" (0)
	public static explicit operator ulong(CGameID id) { return id.m_GameID; }
}

public enum EResult {
	k_EResultOK = 1,
	k_EResultInvalidParam = 8,
}

public delegate void SteamAPIWarningMessageHook_t(int nSeverity, StringBuilder pchDebugText);

public static class Packsize {
	public static bool Test() { return true; }
}

public static class SteamAPI {
	internal const uint kAppId = 1000u;                           // the app id this client runs the game as
	internal const ulong kUserSteamId = 76561197960265729ul;      // the signed-in user
	internal const string kUserPersonaName = "Player";

	internal static bool sRunning;
	internal static readonly List<Action> sPending = new List<Action>();
	internal static event Action sShutdown; // what this process's client forgets when it disconnects

	public static bool RestartAppIfNecessary(AppId_t unOwnAppID) { return false; } // already run by this client

	public static bool Init() {
		sRunning = Environment.GetEnvironmentVariable("STEAM_OFFLINE") != "1";
		return sRunning;
	}

	public static void Shutdown() {
		sRunning = false;
		sPending.Clear();
		SteamClient.sWarningHook = null;
		if (sShutdown != null) sShutdown();
		UnityEngine.Debug.Log("Steam: shut down");
	}

	// Delivers the results queued since the last call; results queued while delivering wait for the next call.
	public static void RunCallbacks() {
		if (!sRunning) {
			return;
		}
		Action[] due = sPending.ToArray();
		sPending.Clear();
		foreach (Action deliver in due) {
			deliver();
		}
	}
}

public static class SteamClient {
	internal static SteamAPIWarningMessageHook_t sWarningHook;
	public static void SetWarningMessageHook(SteamAPIWarningMessageHook_t pFunction) { sWarningHook = pFunction; }
}

public static class SteamUser {
	public static CSteamID GetSteamID() {
		return new CSteamID { m_SteamID = SteamAPI.sRunning ? SteamAPI.kUserSteamId : 0ul };
	}
}

public static class SteamFriends {
	public static string GetPersonaName() { return SteamAPI.sRunning ? SteamAPI.kUserPersonaName : string.Empty; }
}

public static class SteamUtils {
	public static AppId_t GetAppID() { return (AppId_t)(SteamAPI.sRunning ? SteamAPI.kAppId : 0u); }
}

} // namespace Steamworks
