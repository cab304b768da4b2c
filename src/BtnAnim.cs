/*
 * Steps a UISprite through the sprites "21" to "213", one every half second, and then loops. Each
 * enable restarts at "21", and the cycle is scheduled only when the parent is active.
 */
using UnityEngine;

public class BtnAnim : MonoBehaviour
{
	int i;

	void OnEnable()
	{
		CancelInvoke ();

		i = 0;

		GetComponent<UISprite> ().spriteName = "2" + (i + 1).ToString ();

		if (gameObject.transform.parent.transform.gameObject.activeSelf)
		{
			Invoke ("Anim", 0.5f);
		}

		else
		{
			CancelInvoke ();
		}
	}

	void Anim()
	{
		if(i<12)
		{
			i++;

			GetComponent<UISprite> ().spriteName = "2" + (i + 1).ToString ();

			Invoke ("Anim", 0.5f);
		}

		else
		{
			GetComponent<UISprite> ().spriteName = "21";
			i=0;

			Invoke ("Anim", 0.5f);
		}
	}
}
