// Stand-in for Unity's UI (and UnityEngine.Events, for Button): only the members the scripts call. Draws nothing.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class GridLayoutGroup : MonoBehaviour
    {
        public RectOffset padding = new RectOffset();
        public Vector2 spacing;
        public Vector2 cellSize;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}
