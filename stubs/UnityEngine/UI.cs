// Stand-in of the Unity engine, not the engine: UI parts that hold their values and draw nothing.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;

        // Kept within 0..1, as the engine keeps it.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0, 1); }
        }
    }

    public class Text : Component
    {
        public string text;
    }
}
