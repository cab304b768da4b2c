using UnityEngine;

public class SnakeHead : MonoBehaviour
{
	/// <summary>
	/// The snakes this one has killed.
	/// </summary>
	public int DeadByMe;
}
