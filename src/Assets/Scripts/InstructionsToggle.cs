/*
 * One component serves as a quit button, a finish-game button or a help toggle, chosen by its
 * flags. The quit button asks for confirmation before loading the menu. The finish button loads
 * the post-game scene. The help toggle shows or hides the renderers in toggleObjects and changes
 * its own label.
 */
using UnityEngine;

using Daldalin.Audio;

public class InstructionsToggle : MonoBehaviour
{
	public bool isQuitButton;
	public bool isFinishGameButton;

	public TextMesh label;

	public GameObject[] toggleObjects;

	/// <summary>
	/// This field is static, so every instance shares it and it is kept across scene loads. Start
	/// reapplies it.
	/// </summary>
	private static bool mShowing = false;

	void Start()
	{
		// Only the help toggle applies the stored state; the other two buttons never touch the
		// help renderers.
		if(!(isQuitButton || isFinishGameButton))
			SetHelpShowing(mShowing);
	}

	void OnMouseDown()
	{
		SoundManager.GetTheDefault2DEmitter().PlaySound("event:/shellSelectSmall");

		if(isQuitButton)
		{
			GlobalManager<DialogManager>.Instance.ShowDialog("Are you sure you want to quit this game?", "QUIT", delegate {
				Application.LoadLevel("menu");
			}, "CANCEL");
		}
		else if(isFinishGameButton)
		{
			Application.LoadLevel("post_game");
		}
		else
		{
			SetHelpShowing(!mShowing);
		}
	}

	void SetHelpShowing(bool showing)
	{
		mShowing = showing;

		foreach(GameObject go in toggleObjects)
		{
			go.renderer.enabled = mShowing;
		}

		if(mShowing)
			label.text = "HIDE HELP";
		else
			label.text = "SHOW HELP";
	}
}
