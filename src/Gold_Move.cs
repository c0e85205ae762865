using UnityEngine;

/// <summary>
/// WHAT picks the launch axis: 0 forward, 1 right, 2 up; any other value leaves it still.
/// </summary>
public class Gold_Move : MonoBehaviour {
	
	public float speed;
	public int WHAT;
	// Use this for initialization
	void Start () {
		switch( WHAT){
		case 0 :
			rigidbody.velocity = transform.forward * speed;
			break;
		case 1 :
			rigidbody.velocity = transform.right * speed;
			break;
		case 2 :
			rigidbody.velocity = transform.up * speed;
			break;

		}
	}
	
	// Update is called once per frame
	void Update () {
	}

}
