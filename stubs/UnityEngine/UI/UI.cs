// Stand-in for Unity: the two UI components that the scripts write to.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite overrideSprite;
    }
}
