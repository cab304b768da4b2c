/*
 * Drives a skin picker for a preview snake. Field i holds the shown skin, 0 to 8. Next and
 * Previous freeze the preview, spawn a particle effect, hide the controls and play a click; two
 * seconds later, Wait_Change or Wait_Change2 steps i by one, moves the shared material's texture
 * offset to that skin's tile and restores the controls. Skins 1 to 8 are owned when PlayerPrefs
 * "Snak1" to "Snak8" equal 1; otherwise their price tag and the video bar appear. The Snake_
 * methods spend saved "Coins" to set those keys.
 */
using UnityEngine;

public class ChangeMatScript : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Start, so it is still null for any script that reads it during Awake.
	/// </summary>
	public static ChangeMatScript ChangeMatScript_Reference;

	/// <summary>
	/// A shared material asset, so changing its offset restyles every renderer that uses it; each
	/// skin is one offset into its texture.
	/// </summary>
	public Material SnakeSkin;

	/// <summary>
	/// The shown skin: 0 is free, and 1 to 8 map to keys "Snak1" to "Snak8" and to price tags
	/// Amount[0] to Amount[7].
	/// </summary>
	public int i;

	/// <summary>
	/// A static copy of i, written after each step finishes, so during the two-second wait it still
	/// holds the previous skin.
	/// </summary>
	public static int currentsnake;

	public GameObject Snake_Purchase,ParticleInst;
	public GameObject NextBtn,PriviousBtn,selectBtn;
	/// <summary>
	/// Price tags for the paid skins; indices up to 7 are used, so eight entries are needed.
	/// </summary>
	public GameObject[] Amount;


	void Start()
	{
		// Runs after Awake, so this only resets the index; Awake has already set the matching
		// offset for skin 0.
		i = 0;

		ChangeMatScript_Reference = this;
	}

	void Awake()
	{
		// Skin 0's tile, the same offset Wait_Change2 restores when it steps down to 0.
		SnakeSkin.mainTextureOffset = new Vector2 (5.335f, 5.335f);

		NextBtn.SetActive (true);
		// Previous starts hidden; Wait_Change2 has no branch for index 0.
		PriviousBtn.SetActive (false);

		for (int i = 0; i < Amount.Length; i++)
		{
			Amount [i].SetActive (false);
		}

		selectBtn.SetActive (true);
	}


	public void Next()
	{
		// Freezes the preview by turning off the head's SnakeHead script and the Piece script of
		// each piece from index 1 on; Wait_Change turns them back on.
		Snake_Purchase.GetComponent<Snake> ().SnakeHead.GetComponent<SnakeHead> ().enabled = false;

		for (int i = 1; i < Snake_Purchase.GetComponent<Snake> ().snakePieces.Count; i++)
		{
			Snake_Purchase.GetComponent<Snake> ().snakePieces [i].GetComponent<Piece> ().enabled = false;
		}

		// The effect becomes a child of the preview, placed at the first child's position shifted
		// 8 units toward negative z.
		GameObject temp = Instantiate (ParticleInst);
		temp.transform.parent = Snake_Purchase.transform;
		temp.transform.position = new Vector3(Snake_Purchase.transform.GetChild(0).transform.position.x,Snake_Purchase.transform.GetChild(0).transform.position.y,Snake_Purchase.transform.GetChild(0).transform.position.z - 8);

		// i is not changed here; the step happens two seconds later, and every control stays
		// hidden until then.
		Invoke ("Wait_Change", 2);

		NextBtn.SetActive (false);
		PriviousBtn.SetActive (false);

		for(int i = 0; i < Amount.Length;i++)
		{
			Amount [i].SetActive (false);
		}

		selectBtn.SetActive (false);

		// Needs an object tagged "But" with an AudioSource; otherwise this line throws after the
		// step is already scheduled.
		GameObject.FindGameObjectWithTag ("But").GetComponent<AudioSource> ().Play ();
	}


	public void Previous()
	{
		// Same freeze, effect, hiding and click as Next; only the delayed method differs.
		Snake_Purchase.GetComponent<Snake> ().SnakeHead.GetComponent<SnakeHead> ().enabled = false;

		for (int i = 1; i < Snake_Purchase.GetComponent<Snake> ().snakePieces.Count; i++)
		{
			Snake_Purchase.GetComponent<Snake> ().snakePieces [i].GetComponent<Piece> ().enabled = false;
		}

		GameObject temp = Instantiate (ParticleInst);
		temp.transform.parent = Snake_Purchase.transform;
		temp.transform.position = new Vector3(Snake_Purchase.transform.GetChild(0).transform.position.x,Snake_Purchase.transform.GetChild(0).transform.position.y,Snake_Purchase.transform.GetChild(0).transform.position.z - 8);

		Invoke ("Wait_Change2", 2);

		NextBtn.SetActive (false);
		PriviousBtn.SetActive (false);

		for(int i = 0; i < Amount.Length;i++)
		{
			Amount [i].SetActive (false);
		}

		selectBtn.SetActive (false);

		GameObject.FindGameObjectWithTag ("But").GetComponent<AudioSource> ().Play ();
	}



	/// <summary>
	/// Steps i up by one. Example from 3: the offset becomes (0, 0), i becomes 4 and Next and
	/// Previous are shown; then, if "Snak4" equals 1, the select button shows and the video bar
	/// hides, otherwise the video bar and Amount[3] appear. The else-if chain lets only one branch
	/// run even though each branch changes i; at 8 none matches and only the unfreeze below runs.
	/// </summary>
	void Wait_Change()
	{
		if (i == 0) {



			SnakeSkin.mainTextureOffset = new Vector2 (0, 0.67f);

			i = 1;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			// Ownership decides the controls: an owned skin shows select and hides the video bar,
			// while an unowned one hides select and shows the video bar and one price tag.
			if (PlayerPrefs.GetInt ("Snak1") == 1) {
				// This loop's own i hides the field only inside the loop; the i read after the
				// loop is the field again.
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				// The price tag index is always one below the skin index.
				Amount [0].SetActive (true);
			}

		} else if (i == 1) {


			SnakeSkin.mainTextureOffset = new Vector2 (11.333f, -1);

			i = 2;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak2") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}
				selectBtn.SetActive (true);
				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}
				selectBtn.SetActive (false);
				PopManager.pm.watchvideobarenable ();
				Amount [1].SetActive (true);
			}
		} else if (i == 2) {


			SnakeSkin.mainTextureOffset = new Vector2 (22.666f, 0);

			i = 3;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak3") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}
				PopManager.pm.watchvideobardisable ();
				selectBtn.SetActive (true);
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}
				selectBtn.SetActive (false);
				PopManager.pm.watchvideobarenable ();
				Amount [2].SetActive (true);
			}
		} else if (i == 3) {


			SnakeSkin.mainTextureOffset = new Vector2 (0, 0);

			i = 4;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak4") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);
				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [3].SetActive (true);
			}

		} else if (i == 4) {


			SnakeSkin.mainTextureOffset = new Vector2 (0.667f, 0.67f);

			i = 5;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak5") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}
				PopManager.pm.watchvideobardisable ();
				selectBtn.SetActive (true);
			} else {
				for (int i = 0; i <Amount.Length; i++) {
					Amount [i].SetActive (false);
				}
				selectBtn.SetActive (false);
				PopManager.pm.watchvideobarenable ();
				Amount [4].SetActive (true);
			}
		} else if (i == 5) {


			SnakeSkin.mainTextureOffset = new Vector2 (0.334f, 0.67f);

			i = 6;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);

			if (PlayerPrefs.GetInt ("Snak6") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);
				PopManager.pm.watchvideobarenable ();
				Amount [5].SetActive (true);
			}

		} else if (i == 6) {



			SnakeSkin.mainTextureOffset = new Vector2 (2, 12.33f);

			i = 7;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak7") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);
				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [6].SetActive (true);
			}

		} else if (i == 7) {



			SnakeSkin.mainTextureOffset = new Vector2 (4.668f, 7.33f);

			i = 8;

			// Skin 8 is the last, so Next stays hidden while Previous shows.
			NextBtn.SetActive (false);
			PriviousBtn.SetActive (true);

			if (PlayerPrefs.GetInt ("Snak8") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [7].SetActive (true);
			}
		}


		// Set only here and at the end of Wait_Change2, after the branch has run.
		currentsnake = i;

		Debug.Log (i);

		// Undoes the freeze from Next or Previous, whether or not a branch ran.
		Snake_Purchase.GetComponent<Snake> ().SnakeHead.GetComponent<SnakeHead> ().enabled = true;

		// Starts at 1 like the freeze loop, so piece 0 is never toggled.
		for (int i = 1; i < Snake_Purchase.GetComponent<Snake>().snakePieces.Count; i++)
		{
			Snake_Purchase.GetComponent<Snake> ().snakePieces [i].GetComponent<Piece>().enabled = true;
		}
	}





	/// <summary>
	/// Steps i down by one, giving each index the same offset and ownership key as Wait_Change, so
	/// a skin's offset must be edited in both methods. Example from 5: the offset becomes (0, 0), i
	/// becomes 4, and "Snak4" chooses between the select button and Amount[3]. At 0 no branch
	/// matches and only the unfreeze runs.
	/// </summary>
	void Wait_Change2()
	{
		if (i == 2) {



			SnakeSkin.mainTextureOffset = new Vector2 (0, 0.67f);

			i = 1;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);

			if (PlayerPrefs.GetInt ("Snak1") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [0].SetActive (true);
			}

		} else if (i == 3) {



			SnakeSkin.mainTextureOffset = new Vector2 (11.333f, -1f);

			i = 2;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak2") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [1].SetActive (true);
			}
		} else if (i == 4) {



			SnakeSkin.mainTextureOffset = new Vector2 (22.666f, 0);

			i = 3;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak3") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [2].SetActive (true);
			}
		} else if (i == 5) {


			SnakeSkin.mainTextureOffset = new Vector2 (0, 0);

			i = 4;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak4") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [3].SetActive (true);
			}
		} else if (i == 6) {



			SnakeSkin.mainTextureOffset = new Vector2 (0.667f, 0.67f);

			i = 5;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak5") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [4].SetActive (true);
			}
		} else if (i == 7) {



			SnakeSkin.mainTextureOffset = new Vector2 (0.334f, 0.67f);

			i = 6;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);
			if (PlayerPrefs.GetInt ("Snak6") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);
				PopManager.pm.watchvideobarenable ();
				Amount [5].SetActive (true);
			}
		} else if (i == 8) {


			SnakeSkin.mainTextureOffset = new Vector2 (2, 12.33f);

			i = 7;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (true);

			if (PlayerPrefs.GetInt ("Snak7") == 1) {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (true);

				PopManager.pm.watchvideobardisable ();
			} else {
				for (int i = 0; i < Amount.Length; i++) {
					Amount [i].SetActive (false);
				}

				selectBtn.SetActive (false);

				PopManager.pm.watchvideobarenable ();
				Amount [6].SetActive (true);
			}

		} else if (i == 1) {



			// Back to the free skin: no ownership check; the video bar and Previous are hidden.
			SnakeSkin.mainTextureOffset = new Vector2 (5.335f, 5.335f);

			i = 0;

			NextBtn.SetActive (true);
			PriviousBtn.SetActive (false);

			for (int i = 0; i < Amount.Length; i++) {
				Amount [i].SetActive (false);
			}

			// Skin 0 is free, so the select button always shows.
			selectBtn.SetActive (true);

			PopManager.pm.watchvideobardisable ();
		}

		Snake_Purchase.GetComponent<Snake> ().SnakeHead.GetComponent<SnakeHead> ().enabled = true;

		for (int i = 1; i < Snake_Purchase.GetComponent<Snake> ().snakePieces.Count; i++)
		{
			Snake_Purchase.GetComponent<Snake> ().snakePieces [i].GetComponent<Piece> ().enabled = true;
		}

		// Written even at 0, where no branch ran, so it matches i after every call.
		currentsnake = i;
	}
		


	/// <summary>
	/// Buys skin 1 for 200 coins if the saved balance covers it. For example, 350 coins leaves 150,
	/// sets "Snak1" to 1, shows the select button and hides the video bar and price tags. With 199
	/// coins nothing is spent, and skins() is called on the GamePlayExample of the object tagged
	/// "Stat". The key is fixed per method, not taken from i.
	/// </summary>
	public void Snake_200()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 200) 
		{
			PlayerPrefs.SetInt ("Snak1", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 200);
		}
		else
		{
			// Only this failure path reaches the "Stat" object; with no object carrying that tag,
			// this line throws.
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}
		


	/// <summary>
	/// As Snake_200, for skin 2 ("Snak2") at 500 coins.
	/// </summary>
	public void Snake_500()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 500) 
		{
			PlayerPrefs.SetInt ("Snak2", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 500);
		}
		else
		{
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}
		


	/// <summary>
	/// As Snake_200, for skin 3 ("Snak3") at 750 coins.
	/// </summary>
	public void Snake_750()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 750) 
		{
			PlayerPrefs.SetInt ("Snak3", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 750);
		}
		else
		{
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}



	/// <summary>
	/// As Snake_200, for skin 4 ("Snak4") at 1000 coins.
	/// </summary>
	public void Snake_1000()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 1000) 
		{
			PlayerPrefs.SetInt ("Snak4", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 1000);
		}
		else
		{
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}



	/// <summary>
	/// As Snake_200, for skin 5 ("Snak5") at 1250 coins.
	/// </summary>
	public void Snake_1250()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 1250) 
		{
			PlayerPrefs.SetInt ("Snak5", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 1250);
		}
		else
		{
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}



	/// <summary>
	/// As Snake_200, for skin 6 ("Snak6") at 1500 coins.
	/// </summary>
	public void Snake_1500()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 1500) 
		{
			PlayerPrefs.SetInt ("Snak6", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 1500);
		}
		else
		{
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}



	/// <summary>
	/// As Snake_200, for skin 7 ("Snak7") at 2000 coins.
	/// </summary>
	public void Snake_2000()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 2000) 
		{
			PlayerPrefs.SetInt ("Snak7", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 2000);
		}
		else
		{
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}



	/// <summary>
	/// As Snake_200, for skin 8 ("Snak8") at 2500 coins.
	/// </summary>
	public void Snake_2500()
	{
		if (PlayerPrefs.GetInt ("Coins") >= 2500) 
		{
			PlayerPrefs.SetInt ("Snak8", 1);

			for (int i = 0; i < Amount.Length; i++)
			{
				Amount [i].SetActive (false);
			}

			selectBtn.SetActive (true);
			PopManager.pm.watchvideobardisable ();
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 2500);
		}
		else
		{
			GameObject.FindGameObjectWithTag ("Stat").GetComponent<GamePlayExample> ().skins ();
		}
	}


	/// <summary>
	/// Hides every price tag, leaving the select button and video bar as they are.
	/// </summary>
	public void changesnake()
	{
		for (int i = 0; i < Amount.Length; i++)
			Amount [i].SetActive (false);
	}
}
