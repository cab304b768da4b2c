/*
 * Fills the attached UISprite from 0 toward 1 by 0.002 each frame while fillstart is set, so a
 * full fill takes about 500 frames; enabling or disabling resets it.
 */
using UnityEngine;

public class fillingscript: MonoBehaviour {
	
	float fillno;

     public bool fillstart;
	
	void OnEnable()
	{
	GetComponent<UISprite>().fillAmount=0;
	fillstart=true;
	fillno=0;
	}
	
	void OnDisable()
	{
	GetComponent<UISprite>().fillAmount=0;
	fillstart=false;
	fillno=0;
	}
	
	void Update()
	{
	if(fillstart==true)
	{
	if(fillno<1)
	{
	fillno+=0.002f;
	}
	
	GetComponent<UISprite>().fillAmount=fillno;
	}
	}
}
