// Stand-in for Unity's UI, event system and events (UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.Events): the widgets keep their state, a click invokes a Button's listeners.
using System;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;

        public void AddListener(Action call)
        {
            calls += call;
        }

        public void Invoke()
        {
            if (calls != null)
            {
                calls();
            }
        }
    }

    public class UnityEvent<T0>
    {
        Action<T0> calls;

        public void AddListener(Action<T0> call)
        {
            calls += call;
        }

        public void Invoke(T0 arg)
        {
            if (calls != null)
            {
                calls(arg);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }

    public class EventTrigger : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color;
        float fill = 1f;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : MonoBehaviour, IPointerClickHandler
    {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable)
            {
                onClick.Invoke();
            }
        }

        internal override void Copied()
        {
            onClick = new UnityEvent();
        }
    }

    public class Slider : MonoBehaviour
    {
        /// <summary>
        /// Unlike Unity's Slider, whose value is a property clamped to its min and max that raises
        /// onValueChanged, this stub's value is a plain field that does neither.
        /// </summary>
        public float value;
    }

    public class Scrollbar : MonoBehaviour
    {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float current;

        public float value
        {
            get { return current; }
            // This stub does not clamp, unlike Unity's Scrollbar, which clamps the value to 0..1
            // before it compares and notifies.
            set
            {
                if (value != current)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        protected virtual void OnEnable()
        {
        }

        internal override void Copied()
        {
            onValueChanged = new UnityEvent<float>();
        }
    }
}
