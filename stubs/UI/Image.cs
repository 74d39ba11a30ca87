// Stand-in for Unity's UnityEngine.UI.Image: an icon or a screen that is on or off, with its colour.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1);
    }
}
