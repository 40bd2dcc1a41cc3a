/*
 * Rolls the ball with force from device tilt on Android, or from the Horizontal and Vertical axes
 * elsewhere. It spins the transform in proportion to velocity.
 */
using UnityEngine;

public class accel : MonoBehaviour {
	public float speed;
	private float pos;
	private float speedrotate = 2.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void  FixedUpdate (){
		pos = rigidbody.velocity.magnitude;
		float xxx;
		float zzz;
		if (Application.platform == RuntimePlatform.Android){
			xxx = -Input.acceleration.x;
			zzz = -Input.acceleration.y;
		}else{
			xxx = -Input.GetAxis ("Horizontal");
			zzz = -Input.GetAxis ("Vertical");
		}
		Vector3 Trotate = new Vector3 (xxx, 0, zzz);
		// With speed 5, an x reading of 0.5 and a 0.02-second step, the force is 0.5*5*100*0.02 =
		// 5 toward -x.
		rigidbody.AddForce (Trotate * speed * 100*Time.deltaTime);
		if (pos != 0) {
			// Both branches turn velocity.x*speedrotate degrees about Vector3.back, because -v
			// times forward equals v times back.
			if(rigidbody.velocity.x > 0){
				transform.Rotate (rigidbody.velocity.x * Vector3.back * speedrotate, Space.World);
			}else{
				transform.Rotate (-rigidbody.velocity.x * Vector3.forward * speedrotate, Space.World);
			}
			if(rigidbody.velocity.z > 0){
				transform.Rotate (rigidbody.velocity.z * Vector3.right * speedrotate, Space.World);
			}else{
				transform.Rotate (-rigidbody.velocity.z * Vector3.left * speedrotate, Space.World);
			}
		}

	}

}
