/*
 * Fades a UISprite's alpha over TransTime seconds, writing it every frame. FadeIn ramps alpha from
 * 0 to 1 and then loads NextScne; FadeOut ramps it from 1 to 0 and then destroys this object.
 * UseIt stops either end action from repeating, and R3 or R4 get no fade and hold alpha at 0.
 */
using UnityEngine;

public class NextScene_Alpha : MonoBehaviour {
	private UISprite ThisSprite;
	public float TransTime;
	public string NextScne;
	public enum TYPE {FadeIn, FadeOut, R3, R4};
	public TYPE ThisType;
	
	private Color ThisColor;
	private float AlphaFloat;
	private bool UseIt;
	
	// Use this for initialization
	void Start () {
		ThisSprite = this.GetComponent<UISprite>();
		ThisColor = ThisSprite.color;
		UseIt = false;
		
		switch(ThisType){
		case TYPE.FadeIn:
			AlphaFloat = 0.0f;
			
			break;
			
		case TYPE.FadeOut:
			AlphaFloat = 1.0f;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		switch(ThisType)
		{
		case TYPE.FadeIn:
			FadeIn_Funtion();
			break;
		case TYPE.FadeOut:
			FadeOut_Funtion();
			break;
		}
		
		ThisColor.a = AlphaFloat;
		ThisSprite.color = ThisColor;
	} //Update
	
	void FadeIn_Funtion () {
		if(UseIt == false){
			// For example, TransTime 2 at 60 fps adds about 0.0083 per frame, so alpha reaches 1
			// after about 120 frames.
			AlphaFloat += Time.deltaTime / TransTime;
			
			if(AlphaFloat >= 1.0f) {
				Debug.Log("페이드인 끝.");
				Application.LoadLevel (NextScne);
				UseIt = true;
			}}//if
	}//FadeIn_Funtion 끝
	
	
	
	void FadeOut_Funtion () {
		if(UseIt == false){
			AlphaFloat -= Time.deltaTime / TransTime;
			
			if(AlphaFloat <= 0.0f) {
				Debug.Log("페이드아웃 끝.");
				Destroy(this.gameObject);
				UseIt = true;
			}} //if
	}	//FadeOut_Funtion 끝

}
