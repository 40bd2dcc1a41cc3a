/*
 * Drives the ball from four on-screen arrow zones. OnGUI draws the arrow images, and FixedUpdate
 * pushes the rigidbody, once a physics step, for each touch inside a zone. Touch positions count y
 * from the bottom while GUI rects count it from the top, so each touch band mirrors its drawn
 * image vertically. OnGUI also spins the transform in proportion to velocity.
 */
using UnityEngine;

public class butt : MonoBehaviour {
	public int Speed = 10;
	private int sup = -3;/*вперед*/ 
	private int sdown = 3;/*назад*/ 
	private int seast = 3;/*тукда*/ private int swest = 3;/*сюда*/ 

	public GUIStyle left;
	public GUIStyle right;
	public GUIStyle up;
	public GUIStyle down;
	private Vector2 touchPos= new Vector2();
	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate () {
		if(Input.touchCount>0)
		{
			// Each touch inside a band adds its own force, so two fingers on one arrow push twice
			// as hard.
			for(int i = 0; i<Input.touchCount;i++)
			{
				touchPos=Input.GetTouch (i).position;
				// The band at x 0.65 to 0.8 and y 0.6 to 0.9 from the bottom matches the up image
				// drawn at GUI y 0.1 to 0.4. With Speed 10, it pushes (0, 0, -30).
				if (touchPos.x < Screen.width * 0.8f && touchPos.x > Screen.width * 0.65f && touchPos.y < Screen.height * 0.9f && touchPos.y > Screen.height*0.6f) {
					rigidbody.AddForce (0,0,1 * sup * Speed);
				}
				// The band at y 0.1 to 0.4 from the bottom matches the down image and pushes (0,
				// 0, 30) at Speed 10.
				if (touchPos.x < Screen.width * 0.8f && touchPos.x > Screen.width * 0.65f && touchPos.y < Screen.height * 0.4f && touchPos.y > Screen.height*0.1f)
					rigidbody.AddForce (Vector3.forward * sdown * Speed);
				if (touchPos.x < Screen.width * 1f && touchPos.x > Screen.width * 0.8f &&  touchPos.y < Screen.height * 0.6f && touchPos.y > Screen.height*0.4f)
					rigidbody.AddForce (Vector3.left * swest * Speed);
				if (touchPos.x < Screen.width * 0.2f && touchPos.x > 0f &&  touchPos.y < Screen.height * 0.6f && touchPos.y > Screen.height*0.4f)
					rigidbody.AddForce (Vector3.right * seast * Speed);
			}
		}
	}
	void OnGUI()
	{
		GUI.Label (new Rect (Screen.width * 0.65f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.3f), "",down);
		GUI.Label (new Rect (Screen.width * 0.65f, Screen.height * 0.1f, Screen.width * 0.15f, Screen.height * 0.3f), "", up);
		GUI.Label (new Rect (Screen.width * 0.8f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f), "", right);
		GUI.Label (new Rect (0, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f), "", left);
						
		float mag=rigidbody.velocity.magnitude;
				if (mag != 0) {
						if (rigidbody.velocity.x > 0) {
								transform.Rotate (rigidbody.velocity.x * Vector3.back, Space.World);
						} else {
								transform.Rotate (-rigidbody.velocity.x * Vector3.forward, Space.World);
						}
						if (rigidbody.velocity.z > 0) {
								transform.Rotate (rigidbody.velocity.z * Vector3.right, Space.World);
						} else {
								transform.Rotate (-rigidbody.velocity.z * Vector3.left, Space.World);
						}
				}
	}
	
}
