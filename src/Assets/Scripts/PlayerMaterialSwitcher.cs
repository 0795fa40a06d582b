/*
 * Sets this object's material to match the avatar genre of this player or the other player, found
 * by tag, each time UpdateMaterial is called. A genre without a case keeps the current material.
 */
using UnityEngine;

public class PlayerMaterialSwitcher : MonoBehaviour
{
	public bool thisPlayer;

	public Material hiphopMat;
	public Material electronicMat;
	public Material rockMat;

	public void UpdateMaterial()
	{
		GameObject playerObj = null;

		if(thisPlayer)
			playerObj = GameObject.FindGameObjectWithTag("ThisPlayer");
		else
			playerObj = GameObject.FindGameObjectWithTag("OtherPlayer");

		CardData.Genre genre = playerObj.GetComponent<GamePlayer>().AvatarGenre();
		switch(genre)
		{
		case CardData.Genre.kHipHop:
			renderer.material = hiphopMat;
			break;
		case CardData.Genre.kElectronic:
			renderer.material = electronicMat;
			break;
		case CardData.Genre.kRock:
			renderer.material = rockMat;
			break;
		}
	}
}
