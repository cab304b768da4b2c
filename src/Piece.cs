using UnityEngine;

/// <summary>
/// One piece of a snake's body; Body and Tail carry the meshes that take the skin.
/// </summary>
public class Piece : MonoBehaviour
{
	public GameObject Body;
	public GameObject Tail;
}
