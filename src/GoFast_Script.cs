using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GoFast_Script : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(GetComponent<Image>().fillAmount<1){
			// Refills 0.05 per second, so empty to full takes 20 seconds.
			GetComponent<Image>().fillAmount+=0.05f*Time.deltaTime;
			}
	}
}
