// Stand-in for Unity's UnityEngine.UI (a plain stand-in, not a rebuild of the engine): the values
// that the scripts set on texts, images, buttons, sliders and scrollbars; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }
}
