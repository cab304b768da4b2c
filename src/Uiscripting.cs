/*
 * Drives the main-menu and level-start UI by turning GameObjects on and off from button handlers,
 * keeping game mode, player name, rating and first-launch flags in PlayerPrefs. A mode button
 * stores Mode (1, 2 or 3) and, for Mode 1, the typed name. Snakeselection then opens the snake
 * picker or the name popup through snakeselect. Stop_Playgame or Temp_Loading hide the menu and
 * start play; the latter delays GameManager.WaitLoading by three seconds or first shows a
 * PlayBigger panel after loading ads, or the rate popup. In Mode 3 a goal panel is built from the
 * Lev preference while time is paused until Cancel_Level resumes it. A static reference set in
 * Awake lets other scripts reach this instance.
 */
using UnityEngine;
using System;
using System.Text;

public class Uiscripting : MonoBehaviour 
{

	public GameObject Gameplaycam;
	public GameObject PlayerSnake;
	public GameObject Loadingtime;

	/// <summary>
	/// Set in Awake to the last instance that woke; Level_ reaches its panels and TimerScript
	/// through it.
	/// </summary>
	public static Uiscripting uiscript_ref;
	
	public GameObject Mainmenu_ui,snake_selectionui,Tittle,Level_Ui,TextLevel;
	/// <summary>
	/// Shown together only while the snake picker is open: snakeselect activates each one, and
	/// OnEnable, BackFromSnakeselection, Stop_Playgame, Temp_Loading and FakeInterLoad deactivate
	/// them.
	/// </summary>
	public GameObject[] snakeselectionStuff;
	public GameObject LevelFail,LevelComplete,TryAgain,WatchaVideo,Booster_Ui;	
	//Panels of LevelUi
    public GameObject LevelMode,bgtimer,bgpresentlength,bgneededlength,kills;
	
	public GameObject Loading_Screen;
	public GameObject Loading_Overaction;
	
	public GameObject settings_screen,EnterNamePopup,PlaneMain;
	public Material Plane_MatDefault,NewMat;
	
	public GameObject Toplenths;
	
	/// <summary>
	/// Each entry must carry an AudioSource; SoundON and SoundOFF enable or disable those
	/// components, not the GameObjects themselves.
	/// </summary>
	public GameObject[] AllAudio;
	/// <summary>
	/// Onbtn is visible while sound is off and offbtn while it is on, so the visible button always
	/// performs the opposite action.
	/// </summary>
	public GameObject Onbtn,offbtn;
	
	public GameObject RatePopUp,PlayBigger;

    /// <summary>
    /// Asks the unityadsdisplay2 component on the object tagged unityads to load, then calls
    /// showads through ShowVideo 0.3 s later, so the show call is not made in the same frame as the
    /// load.
    /// </summary>
    public void Video()
    {
        
        GameObject.FindGameObjectWithTag("unityads").GetComponent<unityadsdisplay2>().loadads();
        Invoke("ShowVideo", 0.3f);
    }
    void ShowVideo()
    {
        GameObject.FindGameObjectWithTag("unityads").GetComponent<unityadsdisplay2>().showads();

    }

	void Awake()
	{       
		uiscript_ref=this;
	}
	
	public void SoundON()
    {
        for (int i = 0; i < AllAudio.Length; i++)
        {
            AllAudio[i].GetComponent<AudioSource>().enabled=true;
        }
        offbtn.SetActive(true);
		Onbtn.SetActive(false);
		
		// The shared click sound plays only when turning sound on, after the AudioSources have
		// been re-enabled.
		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
    }
	
	public void SoundOFF()
    {
		for (int i = 0; i < AllAudio.Length; i++)
        {
            AllAudio[i].GetComponent<AudioSource>().enabled=false;
        }
        offbtn.SetActive(false);
		Onbtn.SetActive(true);
    }
	
	/// <summary>
	/// Each time this component is enabled the menu returns to its main page with the gameplay
	/// camera off, and the name label is refilled from the saved Name so a name typed in an earlier
	/// session reappears.
	/// </summary>
	void OnEnable()
	{
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		Gameplaycam.SetActive(false);
		
		Mainmenu_ui.SetActive(true);
		snake_selectionui.SetActive(false);
		
		
		PlayerSnake.GetComponent<Snake>().InputFiels_playername.GetComponent<UILabel>().text=PlayerPrefs.GetString("Name");
	}
	
	/// <summary>
	/// Mode 1 handler: stores Mode and copies the name label into Name. When
	/// OBMENOReadXML.startbutton is the string "true", it acts only if AlreadyStarted is 1 or
	/// FirstTimeclick is not yet 1; otherwise it does nothing, not even the click sound. With
	/// startbutton set to anything else it always acts.
	/// </summary>
	public void Multiplayer()
	{
		if(OBMENOReadXML.startbutton=="true")
		{ 
			if(PlayerPrefs.GetInt("AlreadyStarted")==1)
			{
				PlayerPrefs.SetInt("Mode",1);
		    	PlayerPrefs.SetString("Name",PlayerSnake.GetComponent<Snake>().InputFiels_playername.GetComponent<UILabel>().text);
				GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
				
			}
			else
			{
				if(PlayerPrefs.GetInt("FirstTimeclick")!=1)
				{
					PlayerPrefs.SetInt("Mode",1);
					PlayerPrefs.SetString("Name",PlayerSnake.GetComponent<Snake>().InputFiels_playername.GetComponent<UILabel>().text);
					GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
				}		
			}	
		}
		else
		{
			PlayerPrefs.SetInt("Mode",1);
			PlayerPrefs.SetString("Name",PlayerSnake.GetComponent<Snake>().InputFiels_playername.GetComponent<UILabel>().text);
			GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
		}
	}
	
	
	/// <summary>
	/// Mode 2 handler with the same startbutton, AlreadyStarted and FirstTimeclick gate as
	/// Multiplayer, but it hides EnterNamePopup instead of saving the name.
	/// </summary>
	public void Survival()
	{
		
		if(OBMENOReadXML.startbutton=="true")
		{ 
			if(PlayerPrefs.GetInt("AlreadyStarted")==1)
			{
				EnterNamePopup.SetActive(false);
		    	PlayerPrefs.SetInt("Mode",2);
		    	
		    	GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
			}
			else
			{
				if(PlayerPrefs.GetInt("FirstTimeclick")!=1)
				{
					EnterNamePopup.SetActive(false);
					PlayerPrefs.SetInt("Mode",2);
					
					GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
				}		
			}	
		}
		else
		{
			EnterNamePopup.SetActive(false);
			PlayerPrefs.SetInt("Mode",2);

			GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
		}

		
	}
	/// <summary>
	/// Mode 3 handler with the same gate and steps as Survival.
	/// </summary>
	public void Level()
	{
		if(OBMENOReadXML.startbutton=="true")
		{ 
			if(PlayerPrefs.GetInt("AlreadyStarted")==1)
			{
				EnterNamePopup.SetActive(false);
		    	PlayerPrefs.SetInt("Mode",3);
		    	GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
			}
			else
			{
				if(PlayerPrefs.GetInt("FirstTimeclick")!=1)
				{
					EnterNamePopup.SetActive(false);
					PlayerPrefs.SetInt("Mode",3);
					GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
				}		
			}	
		}
		else
		{
			EnterNamePopup.SetActive(false);
			PlayerPrefs.SetInt("Mode",3);
			GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
		}
	}
	
	/// <summary>
	/// When startbutton is "true" and AlreadyStarted is not 1, the first press with FirstTimeclick
	/// unset calls GamePlayExample.skins on the object named "static object" and sets
	/// FirstTimeclick to 1 instead of opening the picker; the next press goes to snakeselect.
	/// Setting FirstTimeclick also closes the gate in Multiplayer, Survival and Level until
	/// AlreadyStarted becomes 1.
	/// </summary>
	public void Snakeselection()
	{
		if(OBMENOReadXML.startbutton=="true")
		{ 
			if(PlayerPrefs.GetInt("AlreadyStarted")==1)
			{
				snakeselect();
			}
			else
			{
				
				if(PlayerPrefs.GetInt("FirstTimeclick")==1)
				{
					snakeselect();
				}
				else
				{
					GameObject.Find("static object").GetComponent<GamePlayExample>().skins();
					PlayerPrefs.SetInt("FirstTimeclick",1);
				}		
			}	
		}
		else
		{
			snakeselect();
		}
	}
	
	
	
	/// <summary>
	/// Reverses snakeselect: picker items and picker UI off, main menu on, gameplay camera kept
	/// off.
	/// </summary>
	public void BackFromSnakeselection()
	{
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		Mainmenu_ui.SetActive(true);
		
		Gameplaycam.SetActive(false);
		snake_selectionui.SetActive(false);
		
		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Enters play directly: hides the loading screen and menus, turns the gameplay camera on and
	/// applies the chosen skin before the level starts.
	/// </summary>
	public void Stop_Playgame()
	{
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		Loading_Screen.SetActive(false);
		
		Gameplaycam.SetActive(true);
		
		Mainmenu_ui.SetActive(false);
		snake_selectionui.SetActive(false);

		// Runs before play so snake parts built from snakePartPrefab already carry the chosen
		// material.
		Apply_Mat();
		Tittle.SetActive(false);
		
		// In Mode 3 the goal panel opens half a second later via Level_, and Born is set to 1; Go
		// clears it one second after Cancel_Level.
		if(PlayerPrefs.GetInt("Mode")==3)
		{
		Invoke("Level_",0.5f);
		PlayerPrefs.SetInt("Born",1);	
		}

		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
	}
	
	
	/// <summary>
	/// Entry to play through a delay. For Mode 2, Random.Range(0,3) yields 0, 1 or 2: on 0 or 2
	/// (two chances in three) ads are loaded on the object tagged Unity and PlayBigger is shown; on
	/// 1 the loading screen appears and Switchgame runs three seconds later.
	/// </summary>
	public void  Temp_Loading()
	{
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		Mainmenu_ui.SetActive(false);
		snake_selectionui.SetActive(false);

		Tittle.SetActive(false);
		Loading_Overaction.SetActive(false);
	
		
		if(PlayerPrefs.GetInt("Mode")==2)
		{
		int rand=UnityEngine.Random.Range(0,3);
		if(rand==0  || rand==2 )
		{
		GameObject.FindGameObjectWithTag("Unity").GetComponent<unityadsdisplay1>().loadads();
		PlayBigger.SetActive(true);
		}
		else
		{
		Loading_Screen.SetActive(true);
		Invoke("Switchgame",3);
		}
		}
        else
        {
			// Other modes roll again; only a 0 outside Mode 1 with Rate still 0 opens the rate
			// popup (one chance in three), so Mode 1 always goes straight to the loading screen.
			// Once Rate is 1 the popup is never offered again and every roll leads to loading.
			int rand=UnityEngine.Random.Range(0,3);
			if(rand==0 && PlayerPrefs.GetInt("Mode")!=1)
			{
				if(PlayerPrefs.GetInt("Rate")==0)
				{
					RatePopUp.SetActive(true);
				}
				else
				{
					Loading_Screen.SetActive(true);
					Invoke("Switchgame",3);
				}				
			}
			else
			{
				Loading_Screen.SetActive(true);
				Invoke("Switchgame",3);
			}
        }
	}
	
	/// <summary>
	/// Called by Invoke after the three-second loading screen; hands control to
	/// GameManager.instance.WaitLoading.
	/// </summary>
	void Switchgame()
	{
	GameManager.instance.WaitLoading();	
	}
	
	
	/// <summary>
	/// Shows Loading_Overaction over a cleared menu with Loading_Screen hidden; Temp_Loading hides
	/// Loading_Overaction again.
	/// </summary>
	public void FakeInterLoad()
	{
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		for(int i=0;i<snakeselectionStuff.Length;i++)
		snakeselectionStuff[i].SetActive(false);
		
		Mainmenu_ui.SetActive(false);
		snake_selectionui.SetActive(false);
		
		Tittle.SetActive(false);
		Loading_Screen.SetActive(false);
		Loading_Overaction.SetActive(true);
	}
	
	/// <summary>
	/// Cancels pending invokes on ManageMainmenu before swapping the main menu for the boosters
	/// panel.
	/// </summary>
	public void BoostersBtn()
	{
		ManageMainmenu.Managemainmenu_ref.Cancelinvo();
		Booster_Ui.SetActive(true);	
		Mainmenu_ui.SetActive(false);		
		Tittle.SetActive(false);

		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Same pattern as BoostersBtn, for the settings panel.
	/// </summary>
	public void settingsScreen()
	{
		ManageMainmenu.Managemainmenu_ref.Cancelinvo();
		settings_screen.SetActive(true);	
		Mainmenu_ui.SetActive(false);	
		Tittle.SetActive(false);	
		

		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
	}
	
	public void Back_Booster()
	{

		Booster_Ui.SetActive(false);	
		Mainmenu_ui.SetActive(true);
		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
	}
	public void Settings_Ok()
	{

		settings_screen.SetActive(false);	
		Mainmenu_ui.SetActive(true);		
		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Maps ChangeMatScript's i to an AllMats slot: values 1 to 8 pick AllMats[i-1] (i=3 uses
	/// AllMats[2]) and 0 picks AllMats[8], so AllMats needs at least nine entries. Any other value
	/// leaves every material unchanged. The head gets the material, and so do the Body and Tail of
	/// the Piece on snakePartPrefab rather than parts already in the scene.
	/// </summary>
	void Apply_Mat()
	{
	if(ChangeMatScript.ChangeMatScript_Reference.i==1)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[0];
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[0];  

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[0];  
	 }

	 else if(ChangeMatScript.ChangeMatScript_Reference.i==2)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[1];   
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[1];   

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[1];   
	 }
	 
	 else if(ChangeMatScript.ChangeMatScript_Reference.i==3)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[2];   
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[2];   
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[2];   
	 }
     
	 else if(ChangeMatScript.ChangeMatScript_Reference.i==4)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[3];   
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[3];  

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[3];  
	 }
     
	 else if(ChangeMatScript.ChangeMatScript_Reference.i==5)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[4];   
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[4];   

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[4];  	  
	 }
     
	 else if(ChangeMatScript.ChangeMatScript_Reference.i==6)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[5];   
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[5];  

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[5];   
	 }
         
	 else if(ChangeMatScript.ChangeMatScript_Reference.i==7)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[6];  

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[6];  
	 
	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[6];    
	 }
		 
	 else if(ChangeMatScript.ChangeMatScript_Reference.i==8)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[7];   

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[7];  

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[7];   
	 }
	 else if(ChangeMatScript.ChangeMatScript_Reference.i==0)
	 {
	 PlayerSnake.GetComponent<Snake>().Head_.GetComponent<MeshRenderer>().material 
	 = PlayerSnake.GetComponent<Snake>().AllMats[8];    

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Body.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[8];       

	 PlayerSnake.GetComponent<Snake>().snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material
	 =PlayerSnake.GetComponent<Snake>().AllMats[8];      
	 }
	}

	/// <summary>
	/// Pauses the game with timeScale 0 and opens Level_Ui, then configures it from the Lev
	/// preference, 0 to 14. Each case sets the goal text, shows LevelMode and one goal panel:
	/// bgtimer with TimerScript enabled for survive goals, bgpresentlength plus bgneededlength for
	/// length goals, kills for kill goals. A Lev outside 0 to 14 leaves the goal text as it was and
	/// shows no goal panel here.
	/// </summary>
	void Level_()
	{
	Time.timeScale=0;
	Level_Ui.SetActive(true);
	
	if(PlayerPrefs.GetInt("Lev")==0)
        {
		//Survive
		TextLevel.GetComponent<UILabel>().text= "Survive for 20 Seconds";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgtimer.SetActive(true);

        // Count-up goals (20, 40 and 55 seconds) end on their own tick count; count-down goals set
        // minutes to the duration their label shows.
        uiscript_ref.gameObject.GetComponent<TimerScript>().minutes = 1;
        uiscript_ref.gameObject.GetComponent<TimerScript>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Lev") == 1)
        {
        TextLevel.GetComponent<UILabel>().text= "Increase Snake length to 15";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgpresentlength.SetActive(true);
        // The needed length is written into the first child label of bgneededlength as display
        // text; Lev 1, for example, shows "Needed Length :- 15".
        uiscript_ref.bgneededlength.transform.GetChild(0).GetComponent<UILabel>().text = "Needed Length :- " +15;
        uiscript_ref.bgneededlength.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Lev") == 2)
        {
		//Kill
		TextLevel.GetComponent<UILabel>().text= "Kill One Snake";
        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.kills.SetActive(true);
        }
       else if(PlayerPrefs.GetInt("Lev") == 3)
        {
		//Survive	
		TextLevel.GetComponent<UILabel>().text= "Survive for 40 Seconds";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgtimer.SetActive(true);

        uiscript_ref.gameObject.GetComponent<TimerScript>().minutes = 1;
        uiscript_ref.gameObject.GetComponent<TimerScript>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Lev") == 4)
        {
        TextLevel.GetComponent<UILabel>().text= "Increase Snake length to 20";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgpresentlength.SetActive(true);
        uiscript_ref.bgneededlength.transform.GetChild(0).GetComponent<UILabel>().text="Needed Length :- " +20;
        uiscript_ref.bgneededlength.SetActive(true);
        }
      else if(PlayerPrefs.GetInt("Lev") == 5)
        {
		//survive
		TextLevel.GetComponent<UILabel>().text= "Survive for 55 Seconds";
		
        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgtimer.SetActive(true);

        uiscript_ref.gameObject.GetComponent<TimerScript>().minutes = 1;
        uiscript_ref.gameObject.GetComponent<TimerScript>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Lev") == 6)
        {
        TextLevel.GetComponent<UILabel>().text = "Increase Snake length to 30";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgpresentlength.SetActive(true);
        uiscript_ref.bgneededlength.transform.GetChild(0).GetComponent<UILabel>().text = "Needed Length :- " +30;
        uiscript_ref.bgneededlength.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Lev") == 7)
        {
		//Kill
		TextLevel.GetComponent<UILabel>().text= "Kill Two Snake";
        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.kills.SetActive(true);
		}
		
          else if(PlayerPrefs.GetInt("Lev")==8)
        {
		TextLevel.GetComponent<UILabel>().text= "Survive for One minute";

       
		uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgtimer.SetActive(true);

        // Minute-based survive goals set minutes to the count in their text: Lev 8, 9 and 13 give
        // 1, 2 and 3.
        uiscript_ref.gameObject.GetComponent<TimerScript>().minutes = 1;
        uiscript_ref.gameObject.GetComponent<TimerScript>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Lev") == 9)
        {
		TextLevel.GetComponent<UILabel>().text= "Survive for Two minute";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgtimer.SetActive(true);

        uiscript_ref.gameObject.GetComponent<TimerScript>().minutes = 2;
        uiscript_ref.gameObject.GetComponent<TimerScript>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Lev") == 10)
        {
        TextLevel.GetComponent<UILabel>().text= "Increase Snake length to 35";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgpresentlength.SetActive(true);
        uiscript_ref.bgneededlength.transform.GetChild(0).GetComponent<UILabel>().text="Needed Length :- " +35;
        uiscript_ref.bgneededlength.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Lev") == 11)
        {
        TextLevel.GetComponent<UILabel>().text = "Increase Snake length to 40";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgpresentlength.SetActive(true);
        uiscript_ref.bgneededlength.transform.GetChild(0).GetComponent<UILabel>().text ="Needed Length :- " +40;
        uiscript_ref.bgneededlength.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Lev") == 12)
        {
		TextLevel.GetComponent<UILabel>().text = "Kill Three Snake";
        //Kill
        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.kills.SetActive(true);
		}
        else if (PlayerPrefs.GetInt("Lev") == 13)
        {
		TextLevel.GetComponent<UILabel>().text= "Survive for Three minute";

        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgtimer.SetActive(true);

        uiscript_ref.gameObject.GetComponent<TimerScript>().minutes = 3;
        uiscript_ref.gameObject.GetComponent<TimerScript>().enabled = true;

        }
        else if (PlayerPrefs.GetInt("Lev") == 14)
        {
        TextLevel.GetComponent<UILabel>().text= "Increase Snake length to 50";
        
        uiscript_ref.LevelMode.SetActive(true);
        uiscript_ref.bgpresentlength.SetActive(true);
        uiscript_ref.bgneededlength.transform.GetChild(0).GetComponent<UILabel>().text = "Needed Length :- " +50;
        uiscript_ref.bgneededlength.SetActive(true);
        }
		
	}
	/// <summary>
	/// Closes the goal panel and restores timeScale to 1 so play resumes; Go clears Born one second
	/// later.
	/// </summary>
	public void Cancel_Level()
	{
    Invoke("Go",1.0f);
	Time.timeScale=1;	
	Level_Ui.SetActive(false);
	}
	
	void Go()
	{
	PlayerPrefs.SetInt("Born",0);
	}
	
	/// <summary>
	/// Used from the rate popup that Temp_Loading shows. It opens the store page, stores Rate as 1
	/// so the popup is not offered again, and restores timeScale. It then continues the same
	/// loading path, calling Switchgame after three seconds.
	/// </summary>
	public void RateThisGame()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt("Rate",1);
		RatePopUp.SetActive(false);
		Time.timeScale=1;
		Loading_Screen.SetActive(true);
		Invoke("Switchgame",3);
	}
	/// <summary>
	/// Same as RateThisGame but without continuing to the loading screen, for use from the main
	/// menu.
	/// </summary>
	public void RateThisGameMainmenu()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt("Rate",1);
		RatePopUp.SetActive(false);
		Time.timeScale=1;
	}
	
	
	/// <summary>
	/// Shows the video offer and the Loadingtime indicator, and schedules cancelwatchavideo after
	/// ten seconds as a timeout.
	/// </summary>
	public void watchavideoenable()
	{
	WatchaVideo.SetActive(true);
	Loadingtime.SetActive(true);
	Invoke("cancelwatchavideo",10);
	}
	
	public void cancelwatchavideo()
	{
	GameManager.instance.Cancel_WatchVideo();
	Loadingtime.SetActive(false);
	}
	
	/// <summary>
	/// Cancels that pending timeout, so GameManager.Cancel_WatchVideo is not called and Loadingtime
	/// stays visible.
	/// </summary>
	public void invoke_cancelwatchvideo()
	{
	CancelInvoke("cancelwatchavideo");
	}
	
	/// <summary>
	/// Opens the picker according to Mode. In Mode 1 it opens only when Type is 1; otherwise it
	/// shows EnterNamePopup and plays its Pop animation. Modes 2 and 3 open the picker directly.
	/// With any other Mode, including an unset one read as 0, only the unlock popup call and the
	/// click sound happen.
	/// </summary>
	public void snakeselect()
     {
        // Runs first on every call, whatever the Mode.
        PopManager.pm.unlocksnakespopupenable();
          if (PlayerPrefs.GetInt("Mode") == 1)
            {
                if (PlayerPrefs.GetInt("Type") == 1)
                {
                    for (int i = 0; i < snakeselectionStuff.Length; i++)
                        snakeselectionStuff[i].SetActive(true);

                    Mainmenu_ui.SetActive(false);

                    Gameplaycam.SetActive(false);
                    snake_selectionui.SetActive(true);
                    EnterNamePopup.SetActive(false);
                }
                else
                {
                    EnterNamePopup.SetActive(true);
                    EnterNamePopup.GetComponent<Animator>().Play("Pop");
                }

            }
            else if (PlayerPrefs.GetInt("Mode") == 2 || PlayerPrefs.GetInt("Mode") == 3)
            {
                for (int i = 0; i < snakeselectionStuff.Length; i++)
                    snakeselectionStuff[i].SetActive(true);

                Mainmenu_ui.SetActive(false);

                Gameplaycam.SetActive(false);
                snake_selectionui.SetActive(true);
                EnterNamePopup.SetActive(false);
            }

        GameObject.FindGameObjectWithTag("But").GetComponent<AudioSource>().Play();
    }
	   
}
