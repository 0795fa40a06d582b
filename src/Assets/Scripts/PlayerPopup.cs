/*
 * Shows a turn banner as a coroutine. It sets the text and a genre material, fades the material's
 * alpha in, holds, fades out, hides the banner and its children, and then runs the callback.
 * GameState starts this coroutine and uses the callback to begin the turn.
 */
using UnityEngine;
using System.Collections;

public delegate void PlayerPopupCallback();

public class PlayerPopup : MonoBehaviour
{
	public TextMesh popupText;

	public Material electronicPopup;
	public Material hiphopPopup;
	public Material rockPopup;

	void Awake()
	{
		HideAll();
	}

	public IEnumerator PopUp(CardData.Genre genre, string textStr, float seconds, PlayerPopupCallback callback)
	{
		popupText.text = textStr;

		if(genre == CardData.Genre.kElectronic)
			renderer.material = electronicPopup;
		else if(genre == CardData.Genre.kHipHop)
			renderer.material = hiphopPopup;
		else
			renderer.material = rockPopup;

		ShowAll();

		Color alphaColor = renderer.material.color;
		alphaColor.a = 0.0f;
		renderer.material.color = alphaColor;

		// Alpha rises by 0.1 once per frame, so each fade lasts about ten frames whatever the
		// frame rate.
		while(alphaColor.a < 1.0f)
		{
			alphaColor.a = Mathf.Min(alphaColor.a + 0.1f, 1.0f);
			renderer.material.color = alphaColor;
			yield return null;
		}

		// The hold time does not include the two fades.
		yield return new WaitForSeconds(seconds);

		while(alphaColor.a > 0.0f)
		{
			alphaColor.a = Mathf.Max(alphaColor.a - 0.1f, 0.0f);
			renderer.material.color = alphaColor;
			yield return null;
		}

		HideAll();

		if(callback != null)
			callback();
	}

	void HideAll()
	{
		renderer.enabled = false;

		// Iterating the Transform visits only direct children, and each one must have a renderer.
		foreach(Transform child in transform)
		{
			child.renderer.enabled = false;
		}
	}

	void ShowAll()
	{
		renderer.enabled = true;

		foreach(Transform child in transform)
		{
			child.renderer.enabled = true;
		}
	}
}
