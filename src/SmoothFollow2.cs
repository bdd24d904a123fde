using UnityEngine;


/// <summary>
/// Same follow, aimed at the object tagged "camera1" instead of a vehicle.
/// </summary>
public class SmoothFollow2 : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	void Start(){
		// That object must exist at Start. The inspector target is overwritten.
		target = GameObject.FindGameObjectWithTag ("camera1").transform;
	}
	
	void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		// LerpAngle takes the short way round: going from 350 to 10 degrees turns 20 degrees, not
		// 340.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height
		transform.position = new Vector3(transform.position.x , currentHeight , transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);
	}
}
