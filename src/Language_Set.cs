/*
 * Sets the attached UILabel's text to one of four strings chosen by the saved Language index 0–3.
 * A missing key reads as 0, which gives ENG, and any other index leaves the label unchanged.
 */
using UnityEngine;

public class Language_Set : MonoBehaviour {
	public string ENG;
	public string KOR;
	public string JAP;
	public string CHA;
	// Use this for initialization
	void Start () {
		switch(PlayerPrefs.GetInt("Language")){
		case 0:
			this.GetComponent<UILabel>().text = string.Empty + ENG;
			break;
		case 1:
			this.GetComponent<UILabel>().text = string.Empty + KOR;
			break;
		case 2:
			this.GetComponent<UILabel>().text = string.Empty + JAP;
			break;
		case 3:
			this.GetComponent<UILabel>().text = string.Empty + CHA;
			break;

		}
	
	}

}
