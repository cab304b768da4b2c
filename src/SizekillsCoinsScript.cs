/*
 * Each time its object is enabled, fills the end-of-round labels with the player snake's piece
 * count and kill count, then awards coins. In modes 1 and 2 the award depends on piece count in
 * steps of ten, and in mode 3 on whether the level failed. The award is shown in the Coins label
 * and added to the stored "Coins" total in PlayerPrefs. Mode is read from PlayerPrefs when the
 * object is enabled, so it must already be set at that point.
 */
using UnityEngine;

public class SizekillsCoinsScript : MonoBehaviour {
    public GameObject Size, Kills, Coins;
    public GameObject PlayerSnake;
    public bool ItsLevelFail;
   
	/// <summary>
	/// Runs on every activation, so enabling the panel twice in one round credits the coins twice.
	/// For any mode other than 1, 2 or 3, the Coins label keeps its previous text and nothing is
	/// added.
	/// </summary>
	void OnEnable () 
	{      
        // Size is the length of the snake's snakePieces list, and kills come from the DeadByMe
        // value on the head's SnakeHead component.
        Size.GetComponent<UILabel>().text = PlayerSnake.GetComponent<Snake>().snakePieces.Count.ToString();
        Kills.GetComponent<UILabel>().text = PlayerSnake.GetComponent<Snake>().SnakeHead.GetComponent<SnakeHead>().DeadByMe.ToString();
       
        // Brackets are ten pieces wide and pay 5 coins more per step, up to 30 for 60–69 pieces,
        // then jump to 55 at 70 or more. Example: 35 pieces fails the <10, 10–19 and 20–29 tests,
        // matches 30–39, shows "15" and adds 15 to Coins.
        if(PlayerPrefs.GetInt("Mode")==1)
        {
            if (PlayerSnake.GetComponent<Snake>().snakePieces.Count < 10)
            {
                // Below ten pieces the label shows 0 and the stored total is not written.
                Coins.GetComponent<UILabel>().text = "0";
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 10 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 20)
            {
                Coins.GetComponent<UILabel>().text = "5";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 20 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 30)
            {
                Coins.GetComponent<UILabel>().text = "10";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 10);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 30 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 40)
            {
                Coins.GetComponent<UILabel>().text = "15";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 15);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 40 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 50)
            {
                Coins.GetComponent<UILabel>().text = "20";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 20);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 50 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 60)
            {
                Coins.GetComponent<UILabel>().text = "25";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 25);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 60 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 70)
            {
                Coins.GetComponent<UILabel>().text = "30";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 30);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 70)
            {
                // Every count of 70 or more gets the same 55.
                Coins.GetComponent<UILabel>().text = "55";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 55);
            }
        }
         // Mode 2 uses exactly the same brackets and amounts as mode 1.
         if(PlayerPrefs.GetInt("Mode")==2)
        {
            if (PlayerSnake.GetComponent<Snake>().snakePieces.Count < 10)
            {
                Coins.GetComponent<UILabel>().text = "0";
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 10 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 20)
            {
                Coins.GetComponent<UILabel>().text = "5";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 20 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 30)
            {
                Coins.GetComponent<UILabel>().text = "10";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 10);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 30 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 40)
            {
                Coins.GetComponent<UILabel>().text = "15";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 15);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 40 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 50)
            {
                Coins.GetComponent<UILabel>().text = "20";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 20);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 50 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 60)
            {
                Coins.GetComponent<UILabel>().text = "25";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 25);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 60 && PlayerSnake.GetComponent<Snake>().snakePieces.Count < 70)
            {
                Coins.GetComponent<UILabel>().text = "30";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 30);
            }
            else if (PlayerSnake.GetComponent<Snake>().snakePieces.Count >= 70)
            {
                Coins.GetComponent<UILabel>().text = "55";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 55);
            }
        }


        // Mode 3 ignores snake size and pays a flat 25 coins unless ItsLevelFail is set. That
        // field is read at enable time, so it must hold the right value before the panel is
        // activated.
        if (PlayerPrefs.GetInt("Mode") == 3)
        {
            if (ItsLevelFail)
            {
                Coins.GetComponent<UILabel>().text = "0";
            }
            else if(!ItsLevelFail)
            {
                Coins.GetComponent<UILabel>().text = "25";
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 25);
            }
        }
	}
	
	
}
