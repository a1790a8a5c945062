// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): the widgets
// keep what they show, and the host hands a tap to the click handlers; nothing is drawn.
namespace UnityEngine.UI
{
    public class InputField : Component
    {
        /// <summary>
        /// Setting text raises no onValueChanged here, unlike Unity.
        /// </summary>
        public string text = "";
    }

    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
