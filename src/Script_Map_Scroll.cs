/*
 * While game_state is 0, moves this object every physics step and leapfrogs two map tiles.
 * Whichever tile reaches z -40 is moved to the other tile's position plus Size.
 */
using UnityEngine;

public class Script_Map_Scroll : MonoBehaviour {
	public float scrollSpeed;
	public float tileSizeZ;
	public GameObject[] MAPOB;
	public Vector3 Size;

	void FixedUpdate ()
	{
		if(Game_Script.game_state == 0){

		transform.Translate(0,0,scrollSpeed );

				for(int i = 0 ; i < 2; i ++){

						if(MAPOB[0].transform.position.z <= -40){

						MAPOB[0].transform.position = MAPOB[1].transform.position + Size;
			}
			if(MAPOB[1].transform.position.z <= -40){
				
				MAPOB[1].transform.position = MAPOB[0].transform.position + Size;
			}


		}
	 }
	}
}
