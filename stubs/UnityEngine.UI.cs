// Stand-in for Unity's UI module (UnityEngine.UI): each widget only keeps the state the scripts set,
// since no screen is drawn here.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        public float value { get; set; }
    }

    public class InputField : Selectable
    {
        public string text { get; set; } = "";
    }

    public class ScrollRect : Behaviour { }
}
