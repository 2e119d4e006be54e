// Stand-in for Unity's UI package (UnityEngine.UI): the components the game's scripts set, holding their values.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Shadow : Behaviour { }

    public class Outline : Shadow { }
}
