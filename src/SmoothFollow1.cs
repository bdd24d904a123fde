using UnityEngine;


/// <summary>
/// Same follow as SmoothFollow, but the target is found by tag.
/// </summary>
public class SmoothFollow1 : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	void Start(){
		// An object tagged "car" must exist when Start runs, otherwise the lookup is null and
		// .transform throws. The inspector target is always replaced.
		target = GameObject.FindGameObjectWithTag ("car").transform;
	}
	
	void LateUpdate () {
            // Early out if we don't have a target
            if (!target)
                return;
            // Calculate the current rotation angles
            var wantedRotationAngle = target.eulerAngles.y;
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
            // For example, a yaw of 90 and a distance of 10 put the camera 10 units along -x from
            // the target.
            transform.position -= currentRotation * Vector3.forward * distance;

            // Set the height
            transform.position = new Vector3(transform.position.x , currentHeight , transform.position.z);
	
            // Always look at the target
            transform.LookAt (target);
	}
}
