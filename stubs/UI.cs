// Stand-in for Unity UI (UnityEngine.UI) and its event system (UnityEngine.EventSystems): texts,
// images, buttons and sliders as plain state. Nothing is rendered, so no UI lies under a point.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Button : Behaviour { }

    public class Slider : Behaviour
    {
        float _value;
        public float minValue, maxValue = 1f;
        /// <summary> Held in minValue..maxValue. </summary>
        public float value { get => _value; set => _value = value < minValue ? minValue : value > maxValue ? maxValue : value; }
    }
}

namespace UnityEngine.EventSystems
{
    public struct RaycastResult { }

    public class PointerEventData
    {
        public Vector2 position;
        public PointerEventData(EventSystem eventSystem) { }
    }

    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        /// <summary> There is no rendered UI, so nothing is added. </summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) { }
    }
}
