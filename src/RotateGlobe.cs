/*
 * Spins this object about its z axis only while the MenuManager's SceneSelectionPanel is active.
 * Dragging rotates it by the pointer's movement; otherwise it turns by sensitivity degrees per
 * frame.
 */
using UnityEngine;

public class rotateGlobe : MonoBehaviour
{
    #region Variables


    public float sensitivity = 0f;

    private Vector3 mouseReference;
    private Vector3 mouseOffset;
    private Vector3 rotation;

    #endregion

    #region Properties


    #endregion

    #region Unity Methods

    void Start()
    {
        rotation = Vector3.zero;
    }

    void Update()
    {
        if (GameObject.Find("MenuManager").GetComponent<MenuManager>().SceneSelectionPanel.activeSelf)
        {
            if (ControlFreak2.CF2Input.GetMouseButtonDown(0))
            {
                mouseReference = ControlFreak2.CF2Input.mousePosition;
            }
            if (ControlFreak2.CF2Input.GetMouseButton(0))
            {//when mouse holding
                mouseOffset = (ControlFreak2.CF2Input.mousePosition - mouseReference);
                // Both axes are summed and the sign flipped. Example: moving 10 right and 5 up
                // with sensitivity 0.2 gives z = -3 degrees this frame.
                rotation.z = -(mouseOffset.x + mouseOffset.y) * sensitivity;
                transform.Rotate(rotation);
                mouseReference = ControlFreak2.CF2Input.mousePosition;
            }
            else
            {//when mouse is not holding
                transform.Rotate(Vector3.forward * sensitivity);
            } 
        }
    }

    #endregion

    #region Methods

    #endregion
}
