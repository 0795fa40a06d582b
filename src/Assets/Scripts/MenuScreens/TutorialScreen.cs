/*
 * Pages through tutorial panels, showing only the current one and switching the prev, next, skip
 * and finish buttons at the ends. A looping sound gets a progress parameter from 0 at the first
 * page to 1 at the last. The furthest page reached is static and is sent with the exit events.
 */
using UnityEngine.UI;
using UnityEngine;
using Daldalin.Audio;

public class TutorialScreen : MonoBehaviour {
	public GameObject[] pages;
	public Button prevButton;
	public Button nextButton;
	public Button skipButton;
	public Button finishButton;
	
	private int currentPage;
	
	private uint mAudioHandle;

    static int furthestPage = 0;

    void Awake() {
		currentPage = 0;
		mAudioHandle = Daldalin.Audio.SoundManager.GetTheDefault2DEmitter().PlaySound("event:/tutorialLoop");
		UpdatePagesAndButtons();
        GA.API.Design.NewEvent("tutorial:enter");
	}
	
	void OnDestroy() {
		if (Sound.IsValid(mAudioHandle)) {
			Sound.Stop(mAudioHandle);
		}
	}

	public void NextPage() {
		// Clamped so it never passes the last page. furthestPage only grows, and since it is
		// static it persists across visits.
		currentPage = Mathf.Min(currentPage + 1, pages.Length - 1);
        furthestPage = Mathf.Max(furthestPage, currentPage);
		UpdatePagesAndButtons();
	}
	
	public void PreviousPage() {
		currentPage = Mathf.Max(currentPage - 1, 0);
		UpdatePagesAndButtons();
	}
	
	void UpdatePagesAndButtons() {
		for (int i = 0; i < pages.Length; i++) {
			pages[i].SetActive(i == currentPage);
		}
		prevButton.gameObject.SetActive(currentPage > 0);
		nextButton.gameObject.SetActive(currentPage != pages.Length - 1);
		skipButton.gameObject.SetActive(currentPage != pages.Length - 1);
		finishButton.gameObject.SetActive(currentPage == pages.Length - 1);
		if (Sound.IsValid(mAudioHandle)) {
			// Progress is current index divided by the last index: page 2 of 5 gives 2/4 = 0.5.
			Sound.SetParameter(mAudioHandle, "tutorialProg", (float)currentPage/(float)(pages.Length-1));
		}
	}
	
	public void GotoCharacterSelect() {
		// The tutorial counts as finished if the last page was ever reached, even if the player
		// paged back.
		if (furthestPage == (pages.Length - 1)) {
            GA.API.Design.NewEvent("tutorial:exit:finish");
        } else {
            GA.API.Design.NewEvent("tutorial:exit:early", (float) furthestPage);
        }
		Application.LoadLevel("character_select");
	}
	
	public void ReturnToMainMenu() {
        GA.API.Design.NewEvent("tutorial:exit:back", (float) furthestPage); 
        Application.LoadLevel("menu");
	}
}
