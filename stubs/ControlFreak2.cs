// Stand-in for the ControlFreak2 input asset (a plain stand-in): its CF2Input hands each call on
// to UnityEngine.Input, as the asset does when no touch control takes the input.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string axisName)
        {
            return Input.GetAxis(axisName);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return Input.GetMouseButtonDown(button);
        }

        public static bool GetMouseButton(int button)
        {
            return Input.GetMouseButton(button);
        }

        public static Vector3 mousePosition
        {
            get { return Input.mousePosition; }
        }
    }
}
