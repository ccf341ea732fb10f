using UnityEngine;
using ControlFreak2;

public class ObjectRotator : MonoBehaviour {
    public float rotationSpeed;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        RotateObject();

	}


    void RotateObject()
    {
        // The axis is per-frame drag, so no deltaTime is applied. rotationSpeed gives degrees per
        // unit of drag.
        transform.Rotate(0, -CF2Input.GetAxis("Mouse X") * rotationSpeed, 0);
    }
}
