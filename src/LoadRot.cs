using UnityEngine;

public class LoadRot : MonoBehaviour {



	// Update is called once per frame
	void Update () {
		// A fixed 0.6 degrees each frame, so spin speed follows frame rate.
		gameObject.transform.Rotate( 0,0, 0.6f);
	}
}
