/*
 * Runs a paged character intro. Awake starts a looping audio event and shows page 0. Advance moves
 * forward one page and stops at the last one. Each step shows only the current page, shows Next
 * until the last page and Play on it, and passes page progress to an audio parameter. OnDestroy
 * stops the loop if its handle is still valid, and StartGame and GoBack each load a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterIntro : MonoBehaviour {
	public GameObject[] pages;
	public Button nextButton;
	public Button playButton;

	public string audioLoopEvent;
	public string audioParameterName;

	private int currentPage;

	private uint mAudioHandle;

	void Awake () {
		currentPage = 0;

		mAudioHandle = Daldalin.Audio.SoundManager.GetTheDefault2DEmitter().PlaySound("event:/" + audioLoopEvent);

		UpdatePagesAndButtons();
	}

	void OnDestroy() {
		if(Daldalin.Audio.Sound.IsValid(mAudioHandle))
			Daldalin.Audio.Sound.Stop(mAudioHandle);
	}

	public void Advance () {
		// Clamping makes extra presses on the last page do nothing, so the Next and Play buttons
		// can't run past the page array.
		currentPage = Mathf.Min(currentPage + 1, pages.Length - 1);

		UpdatePagesAndButtons();
	}

	void UpdatePagesAndButtons() {
		for(int index = 0; index < pages.Length; index++) {
			pages[index].SetActive(index == currentPage);
		}

		nextButton.gameObject.SetActive(currentPage != pages.Length - 1);
		playButton.gameObject.SetActive(currentPage == pages.Length - 1);

		if(Daldalin.Audio.Sound.IsValid(mAudioHandle) && audioParameterName != string.Empty)
			Daldalin.Audio.Sound.SetParameter(mAudioHandle, audioParameterName, ((float)currentPage)/((float)(pages.Length - 1)));
	}

	public void StartGame() {
		GlobalManager<SteamStatsAndAchievements>.Instance.ReportGameStarted();
		Application.LoadLevel("main");
	}

	public void GoBack() {
		Application.LoadLevel("character_select");
	}
}
