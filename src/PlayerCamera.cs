using UnityEngine;
 
// 3rd person camera
// The target is found by its tag and the camera follows it
[AddComponentMenu("Camera/3RDPerson Camera")]
public class PlayerCamera : MonoBehaviour
{

    public Transform target;
    public float distance = 15.0f;
    public float height = 5.0f;
    public float heightDamping = 3.0f;
    public float rotationDamping = 3.0f;


    void Start()
    {
        // An object tagged "Dino" must exist when Start runs, or this throws.
        target = GameObject.FindGameObjectWithTag("Dino").transform;

    }

    void Update()
    {

        // Skips the frame once the target is destroyed.
        if (target)
        {
            float wantedRotationAngle = target.eulerAngles.y;
            // For example, a target at y 2 with height 5 gives a wanted height of 7.
            float wantedHeight = target.position.y + height;



            // Each frame closes rotationDamping * deltaTime of the gap. For example, 3 * 0.016 is
            // about 5% at 60 fps. LerpAngle turns the short way round 360.
            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;



            // Damp the rotation around the y-axis



            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle +230f, rotationDamping * Time.deltaTime);
            // Damp the height
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

            // Convert the angle into a rotation
            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);



            // Set the position of the camera on the x-z plane to:
            // distance meters from the target
            // Set the height of the camera

            Vector3 pos = target.position;
            // The horizontal offset is always exactly distance. For example, a target yaw of 0
            // gives a heading of 230, which puts the camera on the 50° side.
            pos -= currentRotation * Vector3.forward * distance;
            pos.y = currentHeight;
            transform.position = pos;

            // Always look at the target
            transform.LookAt(target);
        }
    }
}
