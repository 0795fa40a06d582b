using UnityEngine;

using System.Runtime.InteropServices; // Marshalling

using Steamworks;

// SteamManager initializes the Steam SDK and makes sure that it closes, and dispatches Steam callbacks.
[AddComponentMenu("Steamworks.NET/SteamManager")]
public class SteamManager : GlobalManager<SteamManager> {

	private string mSteamID = string.Empty;
    private string mPersonaName = string.Empty;

	private AppId_t kAppID = (AppId_t)0u;

	private bool m_bInitialized = false;
	/// <summary>
	/// False while there is no live instance, so callers can poll this before Awake runs or after
	/// the manager is destroyed.
	/// </summary>
	public static bool Initialized {
		get {
			return GlobalManager<SteamManager>.Instance && GlobalManager<SteamManager>.Instance.m_bInitialized;
		}
	}
	
	private bool m_bError = false;
	public static bool Error {
		get {
			return GlobalManager<SteamManager>.Instance && GlobalManager<SteamManager>.Instance.m_bError;
		}
	}


	private SteamAPIWarningMessageHook_t m_SteamAPIWarningMessageHook;
	private static void SteamAPIDebugTextHook(int nSeverity, System.Text.StringBuilder pchDebugText) {
		Debug.LogWarning(pchDebugText);
	}

    /// <summary>
    /// Only the instance GlobalManager keeps as Instance continues, so Steam is initialized at most
    /// once.
    /// </summary>
    public override void Awake() {
		// Only one instance of SteamManager at a time!
		base.Awake();
        if (GlobalManager<SteamManager>.Instance != this) {
            return;
        }

        // A failed pack size test is only logged, and initialization still goes ahead.
        if (!Packsize.Test()) {
			Debug.LogError("[Steamworks.NET] Packsize Test returned false, the wrong version of Steamworks.NET is being run in this platform.", this);
		}
		
		try {
            // When this returns true, Steam launches the game again itself, so this copy quits
            // before calling Init.
            if (SteamAPI.RestartAppIfNecessary(kAppID)) {
				Application.Quit();
				return;
			}
		} catch (System.DllNotFoundException e) { // We catch this exception here, as it will be the first occurence of it.
			Debug.LogError("[Steamworks.NET] Could not load [lib]steam_api.dll/so/dylib. It's likely not in the correct location. Refer to the README for more details.\n" + e, this);

			Application.Quit();
			return;
		}
		
		// Initializes the Steamworks API.
		// If this returns false then this indicates one of the following conditions:
		// [*] The Steam client isn't running. A running Steam client is required to provide implementations of the various Steamworks interfaces.
		// [*] The Steam client couldn't determine the App ID of game. If you're running your application from the executable or debugger directly then you must have a [code]steam_appid.txt[/code] in your game directory next to the executable, with your app ID in it and nothing else. Steam will look for this file in the current working directory. If you are running your executable from a different directory you may need to relocate the [code]steam_appid.txt[/code] file.
		// [*] Your application is not running under the same OS user context as the Steam client, such as a different user or administration access level.
		// [*] Ensure that you own a license for the App ID on the currently active Steam account. Your game must show up in your Steam library.
		// [*] Your App ID is not completely set up, i.e. in Release State: Unavailable, or it's missing default packages.
        // Valve's documentation for this is located here:
        // https://partner.steamgames.com/documentation/system#Initialization
		m_bInitialized = SteamAPI.Init();
		// On failure only m_bError is set. Update then never runs callbacks, OnDestroy never calls
		// Shutdown, and TitleScreen reads Error to show its dialog.
		if (!m_bInitialized) {
			Debug.LogError("[Steamworks.NET] SteamAPI_Init() failed. Refer to Valve's documentation or the comment above this line for more information.", this);

			m_bError = true;

			return;
		}
        
        // These are read only after a successful Init; otherwise mSteamID stays empty.
        mSteamID = SteamUser.GetSteamID().ToString();
        mPersonaName = SteamFriends.GetPersonaName();
	}
	
	// We do this because it's an warning message from the SDK, rare to happen, and wont ever show up on release version so it's okay to perform slow things.
	private void OnEnable() {
		// Awake runs before OnEnable on the same object, so a failed Init means the hook is never
		// registered.
		if (!m_bInitialized) {
			return;
        }

		// The field keeps the delegate reachable while native code holds it, and the null check
		// registers it only once across repeated enables.
		if (m_SteamAPIWarningMessageHook == null) {
			// Set up our callback to receive warning messages from Steam.
			// You must launch with "-debug_steamapi" in the launch args to receive warnings.
			m_SteamAPIWarningMessageHook = new SteamAPIWarningMessageHook_t(SteamAPIDebugTextHook);
			SteamClient.SetWarningMessageHook(m_SteamAPIWarningMessageHook);
		}
	}

	// OnDestroy is guaranteed to run before the scene switches, 
	public override void OnDestroy() {
		// Shutdown only pairs with a successful Init.
		if (m_bInitialized) {
			SteamAPI.Shutdown();
		}

		base.OnDestroy();
	}

	/// <summary>
	/// Steam callbacks fire only from RunCallbacks, so it is called once per frame.
	/// </summary>
	private void Update() {
		if (!m_bInitialized){
			return;
		}
		
		// Run Steam client callbacks
		SteamAPI.RunCallbacks();
	}
	
	/// <summary>
	/// Empty until Init has succeeded.
	/// </summary>
	public string SteamIDAsStr() {
		return mSteamID;
	}
}
