/*
 * Cracks an egg by swapping a material's texture. A second after enabling, frames 0 to 6 show half
 * a second apart with sound on and the Animator off. Then the snake object appears, and 8 seconds
 * later the menu objects activate and this root deactivates.
 */
using UnityEngine;

public class EggCrack_script : MonoBehaviour {

	public Texture[] Eggs_all;
	public Material EggMat;

	private int i;

	public GameObject Snake_Anim, Tittle, population, mainmenucam, uiconroller,changesnakemat, foodmanger;

	void OnEnable()
	{
		// i keeps its last value; after one full run it is 7, so Eggs_all needs eight textures.
		EggMat.mainTexture = Eggs_all [i];
		Invoke ("Wait", 1);
	}

	void Wait()
	{
		i = 0;
		EggMat.mainTexture = Eggs_all [i];
		i++;

		if (gameObject.transform.root.gameObject.activeSelf)
		{
			Invoke ("Crack", 0.5f);
		}

		GetComponent<AudioSource> ().enabled = true; 
		GetComponent<AudioSource> ().Play ();
		GetComponent<Animator> ().enabled=false;
	}

	void Crack()
	{
		if (i < 7)
		{
			EggMat.mainTexture = Eggs_all [i];
			i++;

			Invoke ("Crack", 0.5f);
		}

		else
		{
			Invoke ("Stop", 1.3f);
			GetComponent<Animator> ().enabled=true;
			Snake_Anim.SetActive (true);
			Invoke ("SwitchToGame", 8f);
		}
	}

	void Stop()
	{
		GetComponent<AudioSource> ().enabled = false;
	}

	void SwitchToGame()
	{
		Tittle.SetActive (true);
		population.SetActive (true);
		mainmenucam.SetActive (true);
		uiconroller.SetActive (true);
		changesnakemat.SetActive (true);
		foodmanger.SetActive (true);
		gameObject.transform.root.gameObject.SetActive (false);
	}
}
