// Stand-in for Unity's UI package (UnityEngine.UI: Text, Image, Slider, GridLayoutGroup) and its
// event system (UnityEngine.EventSystems). Nothing is drawn: each keeps what the game sets.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class Image : Behaviour
    {
        private float fill = 1;
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;

        /// <summary>Held in 0..1.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }

    public class Slider : Behaviour
    {
        private float current;

        /// <summary>Raised with the new value whenever the value changes; the scene wires its listeners.</summary>
        public event Action<float> onValueChanged;

        public float value
        {
            get => current;
            set
            {
                if (current == value) return;
                current = value;
                onValueChanged?.Invoke(value);
            }
        }
    }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 cellSize { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>The UI object last pressed.</summary>
        public GameObject currentSelectedGameObject { get; set; }
    }
}
