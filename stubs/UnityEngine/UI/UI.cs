// Stand-in for UnityEngine.UI: the widgets keep their values so the host can print them; buttons and toggles call their listeners.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public Material material;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text = "";
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    /// <summary>
    /// Has no onClick event here, unlike Unity's Button.
    /// </summary>
    public class Button : Selectable
    {
    }

    public class Toggle : Selectable
    {
        [SerializeField] bool m_IsOn;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return m_IsOn; }
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }

        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// No minValue, clamping or change event here, unlike Unity's Slider.
        /// </summary>
        public float maxValue = 1f, value;
    }

    public class Scrollbar : Selectable
    {
        public float value;
    }
}

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent<T>
    {
        System.Collections.Generic.List<Action<T>> listeners = new System.Collections.Generic.List<Action<T>>();
        public void AddListener(Action<T> call) { listeners.Add(call); }
        public void Invoke(T value) { foreach (Action<T> a in listeners.ToArray()) a(value); }
    }
}
