/*
 * Rolls the ball with force from device tilt on Android, or from the Horizontal and Vertical axes
 * elsewhere. It spins the transform in proportion to velocity.
 */
using UnityEngine;

public class accel : MonoBehaviour {
	public float speed;
	private float mag;
	private float speedrotate = 2.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void  FixedUpdate (){
		mag = rigidbody.velocity.magnitude;
		float x;
		float z;
		if (Application.platform == RuntimePlatform.Android){
			x = -Input.acceleration.x;
			z = -Input.acceleration.y;
		}else{
			x = -Input.GetAxis ("Horizontal");
			z = -Input.GetAxis ("Vertical");
		}
		Vector3 direction = new Vector3 (x, 0, z);
		// With speed 5, an x reading of 0.5 and a 0.02-second step, the force is 0.5*5*100*0.02 =
		// 5 toward -x.
		rigidbody.AddForce (direction * speed * 100*Time.deltaTime);
		if (mag != 0) {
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
