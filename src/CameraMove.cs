/*
 * Moves this object along x by speed units every frame, so its speed follows the frame rate, not
 * real time.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {

	public float speed = 1; // скорость движения камеры


	
	
	
	// Update is called once per frame
	void Update () {
		// каждый Update (примерно 60 раз в секунду) будем двигать камеру на определенубю скорость
		Vector3 pos = transform.position;
		// если не писать pos.x - то появляется ошибка Cannot modify a value-type return value of 'UnityEngine.Transform.position'. Consider storing the value in a temporary variable
		pos.x += speed;
		transform.position = pos; // присваеваем pos к координатам
	}
}
