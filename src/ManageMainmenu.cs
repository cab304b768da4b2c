/*
 * Runs the main menu title intro: enabling disables the Online_ and Multiplayer buttons and shows
 * the title effect; after 1.65 seconds the 3D title appears, and 0.8 seconds later the effect
 * hides and both buttons re-enable.
 */
using UnityEngine;

public class ManageMainmenu : MonoBehaviour {

	public static ManageMainmenu Managemainmenu_ref;
	public GameObject Tittle_Efect;
	public GameObject Tittlr3d;
	public GameObject Online_;


	public GameObject Multiplayer;


	void Awake()
	{
		Managemainmenu_ref=this;   
	}


	void OnEnable ()
	{
		Online_.GetComponent<UIButton> ().enabled=false;
		Multiplayer.GetComponent<UIButton> ().enabled=false;
		Tittlr3d.SetActive(false);
		Tittle_Efect.SetActive(true);

		Invoke("Tittle", 1.65f);
		//for plane skin or default skins

		Uiscripting.uiscript_ref.PlaneMain.GetComponent<MeshRenderer> ().material = Uiscripting.uiscript_ref.Plane_MatDefault;
	}

	void Tittle()
	{

		Tittlr3d.SetActive(true);
		Invoke("Off", 0.8f);
	}

	void Off()
	{

		Tittle_Efect.SetActive(false);
		Online_.GetComponent<UIButton> ().enabled=true;
		Multiplayer.GetComponent<UIButton> ().enabled=true;
	}


	/// <summary>
	/// Drops pending intro steps; if called before Off runs, both buttons remain disabled.
	/// </summary>
	public void Cancelinvo()
	{
		Tittle_Efect.SetActive(false);
		CancelInvoke();
	}

	public void Typename()
	{

		PlayerPrefs.SetInt("Type",1);

		print ("TypeHappen");
	}





}
