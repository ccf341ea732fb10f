using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

// CAMERA ORBITS AROUND AN OBJECT. ORBIT IS CONTROLLED BY MOUSE MOVEMENT:
// MOVING MOUSE HORIZONTALLY MAKES CAMERA ORBIT AROUND TARGET
// MOVING MOUSE VERTICALLY MAKES CAMERA PITCH UP AND DOWN
// ALSO, MOVING MOUSE SCROLLWHEEL MAKES CAMERA ZOOM IN AND OUT
// THERE IS A VERTICAL ANGLE CONSTRAINT (0 = STRAIGHT AHEAD, 90 = DIRECTLY ABOVE)
// ALSO A DISTANCE CONSTRAINT WHICH LIMITS ZOOM
// CAMERA FOLLOWS TARGET
namespace EVP
{
    [System.Serializable]
    public class CameraOrbitSettings
    {
        public float distance = 10.0f;

        [Space(5)]
        public float horizontalSpeed = 5.0f;
        public float verticalSpeed = 2.5f;
        public float distanceSpeed = 10.0f;

        [Space(5)]
        public float minVerticalAngle = -20.0f;
        public float maxVerticalAngle = 80.0f;

        public float minDistance = 5;
        public float maxDistance = 50;

        [Space(5)]
        public float orbitDamping = 4.0f;
        public float distanceDamping = 4.0f;
    }

    /// <summary>
    /// Places the camera behind the target at the orbit angles and zoom distance, reapplied every
    /// LateUpdate so it follows a moving target.
    /// </summary>
    public class CamOrbit : MonoBehaviour
    {

        public Transform target;
        public UnityEngine.UI.Slider ZoomSlider;


        public CameraOrbitSettings orbitSettings = new CameraOrbitSettings();

        Transform m_transform;

        float m_orbitX;
        float m_orbitY;

        float m_orbitDistance;

        void OnEnable()
        {
            m_transform = GetComponent<Transform>();
            InitializeMouseOrbit();
        }

        void Update ()
        {
            // The slider overrides the stored distance each frame, so scroll-wheel zoom applied in
            // the previous LateUpdate is replaced by the slider value.
            orbitSettings.distance = ZoomSlider.value;
        }

   

        void LateUpdate()
        {
             DoMouseOrbit();
         
        }

        void InitializeMouseOrbit()
        {
            // Starting from the current euler angles avoids a jump when the component is enabled.
            m_orbitDistance = orbitSettings.distance;

            Vector3 angles = m_transform.eulerAngles;

            m_orbitX = angles.y;
            m_orbitY = angles.x;
        }

        void DoMouseOrbit()
        {
            if (target == null)
                return;

            m_orbitX += ControlFreak2.CF2Input.GetAxis("Mouse X") * orbitSettings.horizontalSpeed;
            m_orbitY -= ControlFreak2.CF2Input.GetAxis("Mouse Y") * orbitSettings.verticalSpeed;

            orbitSettings.distance -= ControlFreak2.CF2Input.GetAxis("Mouse ScrollWheel") * orbitSettings.distanceSpeed;

            // Pitch is clamped before use so the camera stays between minVerticalAngle and
            // maxVerticalAngle (-20 to 80 by default).
            m_orbitY = Mathf.Clamp(m_orbitY, orbitSettings.minVerticalAngle, orbitSettings.maxVerticalAngle);

            orbitSettings.distance = Mathf.Clamp(orbitSettings.distance, orbitSettings.minDistance, orbitSettings.maxDistance);

            // Each frame closes distanceDamping * deltaTime of the gap, so zoom eases toward the
            // wanted distance.
            m_orbitDistance = Mathf.Lerp(m_orbitDistance, orbitSettings.distance, orbitSettings.distanceDamping * Time.deltaTime);

            // The rotation eases toward the target angles the same way, by orbitDamping *
            // deltaTime.
            m_transform.rotation = Quaternion.Slerp(m_transform.rotation, Quaternion.Euler(m_orbitY, m_orbitX, 0), orbitSettings.orbitDamping * Time.deltaTime);

            // Offsets along the camera's local back axis, so the target stays centred at distance
            // m_orbitDistance.
            m_transform.position = target.position + m_transform.rotation * new Vector3(0.0f, 0.0f, -m_orbitDistance);
        }
    }
}
