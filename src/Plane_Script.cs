/*
 * Hangar screen for browsing, buying and upgrading planes, with each plane's stats derived from
 * its saved upgrade level. plane_state indexes PlaneOB, PlaneHave and Inven together, and it
 * starts at the saved Selected_Plane. Every frame Update picks the buy or upgrade panel,
 * recomputes prices and stats, and fills the stat bars. Because of this, the button handlers only
 * change gold, ownership or level, and the display follows on the next frame. torobby saves the
 * shown plane and its stats only if that plane is owned.
 */
using UnityEngine;


public class Plane_Script : MonoBehaviour {

	public GameObject[] PlaneOB;

	private int plane_state;//몇번째 플레인인지 여부 0부터 시작
	private int price_buy;
	private int price_upgrade;
	
	public GameObject UI_BUY;
	public GameObject UI_UPGRADE;
	
	public UILabel Label_Buy_Price;
	public UILabel Label_Upgrade_Price;
	
	public AudioClip BTN_BUY;
	public AudioClip BTN_ERROR;
	public AudioClip BTN_OK;
	
	public UISlider BAR_hp;
	public UISlider BAR_damage; 
	public UISlider BAR_at_speed;

	private float at_speed;
	private int damage;
	private int hp;

	// Use this for initialization
	void Start () {
		plane_state =PlayerPrefs.GetInt("Selected_Plane");
		SetPlane();
	
	}

	void SetPlane(){

		for(int i = 0 ; i < PlaneOB.Length ; i ++){
			PlaneOB[i].SetActive(false);

		}
		PlaneOB[plane_state].SetActive(true);
	}

	void  SetUI(){
		if (Singleton<DataManager>.Instance.gameData.PlaneHave [plane_state]) {
			// Level 20 is the cutoff here; at that level or above, the buy panel shows instead of
			// the upgrade panel.
			if(Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV < 20){
			UI_BUY.SetActive (false);
			UI_UPGRADE.SetActive (true);
			}
			else {
				UI_BUY.SetActive (true);
				UI_UPGRADE.SetActive (false);
			}
		} else {
			UI_BUY.SetActive (true);
			UI_UPGRADE.SetActive (false);
			//BUY
		}
	}

	void SetPrice(){
		switch (plane_state) {
		case 0:
			price_buy = 0;
			// Costs and stats grow linearly with level; for example, plane 1 at level 3 costs 1500
			// to upgrade and has hp 104 and damage 7.
			price_upgrade = 300*Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			hp = 100+10 * Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			damage = 10 +  Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			at_speed =0.25f;
			break;

		case 1:
			price_buy = 1000;
			price_upgrade = 500*Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			hp = 80 + 8 * Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			damage = 4 +  Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			at_speed =0.1f;
			break;
		case 2:
			price_buy = 5000;
			price_upgrade = 700*Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			hp = 150+15*Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			damage = 15 +  Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV;
			at_speed =0.2f;
			break;
		}
	
		this.Label_Buy_Price.text = string.Empty + price_buy;
		this.Label_Upgrade_Price.text = string.Empty + price_upgrade;
		 
	}

	void SetBar(){

		// Bars fill from 0 to 1, with hp out of 500 and damage out of 50. Attack speed is inverted
		// so that a smaller value fills more: 0.1 gives 0.8 and 0.25 gives 0.32.
		BAR_hp.value = hp/500.0f;
		BAR_damage.value = damage/50.0f;
		BAR_at_speed.value = 0.08f/at_speed;
	}

	// Update is called once per frame
	void Update () {
		SetUI();
		SetPrice();
		SetBar();
	
	}

	void rightbtn(){
		// Browsing is clamped to the PlaneOB range, with no wrap-around at either end.
		if(plane_state < PlaneOB.Length-1 ){
			plane_state ++;
			SetPlane();
		}

	}

	void leftbtn(){
		if(plane_state > 0){
			plane_state --;
			 SetPlane();
		}

	
	}

	/// <summary>
	/// An owned plane is not bought again, though the buy panel shows for one at level 20.
	/// </summary>
	void buybtn(){
		if(!Singleton<DataManager>.Instance.gameData.PlaneHave[plane_state] && Singleton<DataManager>.Instance.gameData.gold >= price_buy){
			Singleton<DataManager>.Instance.gameData.gold -= price_buy;
			Singleton<DataManager>.Instance.gameData.PlaneHave[plane_state] = true;
			Singleton<DataManager>.Instance.SaveData();
			audio.PlayOneShot(BTN_BUY);
		}
		else{
			audio.PlayOneShot(BTN_ERROR);
		}

	}

	void upgradebtn(){
		// price_upgrade is the value SetPrice computed in the most recent Update, so it matches
		// the level shown.
		if(Singleton<DataManager>.Instance.gameData.gold >= price_upgrade){
			Singleton<DataManager>.Instance.gameData.gold -= price_upgrade;
			Singleton<DataManager>.Instance.gameData.Inven[plane_state].PlaneLV ++;
			Singleton<DataManager>.Instance.SaveData();
			audio.PlayOneShot(BTN_BUY);
		}
		else{
			audio.PlayOneShot(BTN_ERROR);
		}
		
		
	}

	void torobby(){

				// An unowned plane cannot be selected; the view snaps back to the saved plane and
				// plays the error sound.
				if (Singleton<DataManager>.Instance.gameData.PlaneHave [plane_state]) {
					PlayerPrefs.SetInt ("Selected_Plane", plane_state);
					// Stats are written into saved data here, and Bim_Scirpt reads damage from
					// there for player shots.
					Singleton<DataManager>.Instance.gameData.at_speed = at_speed;
					Singleton<DataManager>.Instance.gameData.hp = hp;
					Singleton<DataManager>.Instance.gameData.damage = damage;
					Singleton<DataManager>.Instance.SaveData ();
					Application.LoadLevel ("Robby");
				} else {
						plane_state = PlayerPrefs.GetInt ("Selected_Plane");
						SetPlane ();
						audio.PlayOneShot (BTN_ERROR);
				}

	}
}
