using UnityEngine;


/// <summary>
/// Same follow, aimed at the object tagged "camera2".
/// </summary>
public class SmoothFollow3 : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	/// <summary>
	/// That object must exist at Start. The inspector target is overwritten.
	/// </summary>
	void Start(){
		target = GameObject.FindGameObjectWithTag ("camera2").transform;
	}
	
	void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		// With height 5 and a target at y 2, the camera eases toward y 7. Lerp clamps the fraction
		// at 1, so a long frame snaps straight there.
		var wantedHeight = target.position.y + height;
		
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
