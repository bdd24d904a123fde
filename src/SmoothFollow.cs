using UnityEngine;

// ###############################################
// Doc: Makes the object attached to participate in the control system.
// ###############################################
[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmoothFollow : MonoBehaviour
{
    // The target we are following
    public Transform target;
    // The distance in the x-z plane to the target
    public float distance = 10.0f;
    // the height we want the camera to be above the target
    public float height = 5.0f;
    // How much we
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;

    /// <summary>
    /// These values match the field initializers. Serialized inspector values replace them after
    /// construction.
    /// </summary>
    public SmoothFollow()
    {
        target = null;
        distance = 10.0f;
        height = 5.0f;
        heightDamping = 2.0f;
        rotationDamping = 3.0f;
    }

    /// <summary>
    /// LateUpdate runs after every Update, so the target has already moved this frame. Damping
    /// times deltaTime is the lerp fraction: a damping of 3 at 60 fps closes 5% of the remaining
    /// gap per frame.
    /// </summary>
    void LateUpdate()
    {
        // Early out if we don't have a target
        if (!target)
            return;
        // Calculate the current rotation angles
        var wantedRotationAngle = target.eulerAngles.y;
        var wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Only yaw and height lag. The horizontal offset is recomputed from the target's position
        // every frame.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        // Always look at the target
        transform.LookAt(target);
    }
}
