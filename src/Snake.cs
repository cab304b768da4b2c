using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A snake: its head, its pieces from head to tail, the skin materials and the player's name label.
/// </summary>
public class Snake : MonoBehaviour
{
	/// <summary>
	/// The head first, then each piece; the count is the snake's size.
	/// </summary>
	public List<GameObject> snakePieces = new List<GameObject>();

	/// <summary>
	/// The head object, carrying a SnakeHead.
	/// </summary>
	public GameObject SnakeHead;

	/// <summary>
	/// The head's mesh, which takes the chosen skin.
	/// </summary>
	public GameObject Head_;

	/// <summary>
	/// Skins 1 to 8 in AllMats[0] to AllMats[7], the free skin in AllMats[8].
	/// </summary>
	public Material[] AllMats;

	/// <summary>
	/// The piece new pieces are made from, carrying a Piece.
	/// </summary>
	public GameObject snakePartPrefab;

	public GameObject InputFiels_playername;

	public GameObject NointernetPopup;

	public void NointernetPopupFun()
	{
		NointernetPopup.SetActive(true);
	}
}
