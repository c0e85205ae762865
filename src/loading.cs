/*
 * Loading screen that resets the time scale, fills persent_bar as streamtime approaches Time_Next
 * seconds, and then loads NextScene once. For example, with Time_Next 3 the bar shows 0.5 at 1.5
 * seconds.
 */
using UnityEngine;

public class loading : MonoBehaviour {

	private float streamtime;
	public int Time_Next;
	public string NextScene;
	private bool boolscene;
	public UISlider persent_bar;
	// Use this for initialization
	void Start () {
	Time.timeScale = 1.0f;
	streamtime = 0.0f;
		boolscene = true;
	}
	
	// Update is called once per frame
	void Update () {
	streamtime += Time.deltaTime;
		if(streamtime  >= Time_Next && boolscene)
		{
		Application.LoadLevel(NextScene);
			boolscene = false;
		}
		persent_bar.value = streamtime / Time_Next;


	}
}
