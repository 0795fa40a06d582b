/*
 * Title screen whose start button is enabled only once Steam is initialized and stats are ready;
 * Update polls each frame until then. On success it passes a hash of the Steam ID to
 * GA.SettingsGA.SetCustomUserID. It shows one connection dialog on a Steam or stats error, or when
 * another screen flagged an issue before returning here.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Text;
using System;

public class TitleScreen : MonoBehaviour {
	public Button startButton;

	private bool mReady;
	private bool mShowedError;

    /// <summary>
    /// Static so other scenes can set it before loading the title. ShowConnectionDialog clears it.
    /// </summary>
    private static bool sConnectionIssue = false;
    public static void SetConnectionIssue()
    {
        sConnectionIssue = true;
    }

    void Start() {
		mReady = false;
		UpdateReady();
		startButton.interactable = mReady;

        if (sConnectionIssue) {
            ShowConnectionDialog();
        }
	}
	
	void Update() {
		if (!mReady) {
			UpdateReady();
			startButton.interactable = mReady;
		}
	}
	
	void UpdateReady() {
		if (!mReady) {
			if (SteamManager.Initialized && GlobalManager<SteamStatsAndAchievements>.Instance.Ready()) {
				SetGAUserID(GlobalManager<SteamManager>.Instance.SteamIDAsStr());
                mReady = true;
			} else if (SteamManager.Error || GlobalManager<SteamStatsAndAchievements>.Instance.InErrorState()) {
				// mShowedError stops polling from opening a new dialog every frame while the error
				// lasts.
				if (!mShowedError) {
					ShowConnectionDialog();
				}
			}
		}
	}
	
	void ShowConnectionDialog() {
        GlobalManager<DialogManager>.Instance.ShowDialog("There was an issue connecting to Steam. Please make sure you're logged in, and restart the game if necessary.");
        mShowedError = true;
        sConnectionIssue = false;
	}
	
	// This might be overkill.
	void SetGAUserID(string steamUserID) {
		SHA1CryptoServiceProvider sha1Hasher = new SHA1CryptoServiceProvider();
		byte[] utf8Bytes = Encoding.UTF8.GetBytes(steamUserID);
		// The SHA-1 digest becomes dash-separated hex, and removing the dashes leaves 40 hex
		// characters.
		string steamUserIDHash = BitConverter.ToString(sha1Hasher.ComputeHash(utf8Bytes));
		steamUserIDHash = steamUserIDHash.Replace("-", string.Empty);
		GA.SettingsGA.SetCustomUserID(steamUserIDHash);
	}
	
	public void ContinueToMainMenu() {
        Application.LoadLevel("menu");
	}
	
	public void Quit() {
		Application.Quit();
	}
}
