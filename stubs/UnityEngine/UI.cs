// Stand-in for UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems and TMPro (not the real packages):
// widgets hold their state and fire their events; pointer events are delivered by the host through Engine.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal List<Delegate> calls = new List<Delegate>();
        // A clone made by Instantiate keeps the original's listeners (like inspector-wired ones) in its own list.
        internal UnityEventBase CloneEvent()
        {
            var c = (UnityEventBase)MemberwiseClone();
            c.calls = new List<Delegate>(calls);
            return c;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() { foreach (UnityAction a in calls.ToArray()) a(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in calls.ToArray()) a(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public class EventSystem : Behaviour
    {
        /// <summary>
        /// Unity's EventSystem.current is null while no EventSystem is enabled, but here it falls
        /// back to this built-in instance, so callers never get null.
        /// </summary>
        static readonly EventSystem fallback = new EventSystem();
        static EventSystem chosen;
        /// <summary>The one set last (if still alive), else a built-in instance that always exists.</summary>
        public static EventSystem current { get => Object.Dead(chosen) ? fallback : chosen; set => chosen = value; }
        /// <summary>Reports every active UI graphic whose rect (position ± sizeDelta/2) holds the pointer.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            // Hits are listed in Engine.AllObjects order and are not sorted front to back as
            // Unity's RaycastAll sorts them. The rect ignores pivot, anchors, rotation and scale.
            foreach (GameObject go in Engine.AllObjects)
            {
                if (!go.activeInHierarchy || go.GetComponent<UnityEngine.UI.Graphic>() == null || !(go.transform is RectTransform rt)) continue;
                Vector3 p = rt.position;
                if (Math.Abs(eventData.position.x - p.x) <= rt.sizeDelta.x / 2 && Math.Abs(eventData.position.y - p.y) <= rt.sizeDelta.y / 2)
                    raycastResults.Add(new RaycastResult { gameObject = go });
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public virtual Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        string content = "";
        public virtual string text { get => content; set => content = value ?? ""; }
    }

    public class Selectable : Behaviour
    {
        Image img;
        public bool interactable { get; set; } = true;
        /// <summary>The target image; defaults to the Image on the same object.</summary>
        public Image image { get => img ?? GetComponent<Image>(); set => img = value; }
        public bool IsInteractable() => interactable && isActiveAndEnabled;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        /// <summary>
        /// eventData is ignored, so a click with any pointer button counts, whereas Unity's Button
        /// responds only to the left button.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) onClick.Invoke(); }
    }

    public class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        string content = "";
        public ContentType contentType { get; set; }
        /// <summary>The Text that shows the content; kept in step with text.</summary>
        public Text textComponent { get; set; }
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        /// <summary>Setting the text (filtered for number content types) fires onValueChanged when it changes (the host types this way).</summary>
        public string text
        {
            get => content;
            set { var v = Filter(value); if (v == content) return; Show(v); onValueChanged.Invoke(v); }
        }
        void Show(string v) { content = v; if (textComponent != null) textComponent.text = v; }

        string Filter(string v)
        {
            v ??= "";
            if (contentType != ContentType.IntegerNumber && contentType != ContentType.DecimalNumber && contentType != ContentType.Pin) return v;
            var sb = new System.Text.StringBuilder();
            foreach (char c in v)
                if (char.IsDigit(c) || (c == '-' && sb.Length == 0 && contentType != ContentType.Pin)
                    || (c == '.' && contentType == ContentType.DecimalNumber && !sb.ToString().Contains("."))) sb.Append(c);
            return sb.ToString();
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public OptionData(string text) { this.text = text; }
            public string text { get; set; }
        }
        public class DropdownEvent : UnityEvent<int> { }

        int current;
        public List<OptionData> options { get; set; } = new List<OptionData>();
        public Text captionText { get; set; }
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        /// <summary>Clamped to the options; a change updates captionText and fires onValueChanged.</summary>
        public int value
        {
            get => current;
            set
            {
                int v = Math.Max(0, Math.Min(value, options.Count - 1));
                if (v == current) return;
                current = v;
                RefreshShownValue();
                onValueChanged.Invoke(v);
            }
        }
        public void RefreshShownValue() { if (captionText != null) captionText.text = Caption(); }
        /// <summary>
        /// Unity's AddOptions calls RefreshShownValue, but this one does not, so captionText keeps
        /// its old text until value changes or RefreshShownValue is called.
        /// </summary>
        public void AddOptions(List<string> texts) { foreach (var t in texts) options.Add(new OptionData(t)); }
        internal string Caption() => current < options.Count ? options[current].text ?? "" : "";
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }
        bool state = true;
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public bool isOn
        {
            get => state;
            set { if (state == value) return; state = value; onValueChanged.Invoke(value); }
        }
        /// <summary>
        /// As in Button, eventData is ignored here, whereas Unity's Toggle flips only on a
        /// left-button click.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) isOn = !isOn; }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        float min, max = 1, current;
        bool whole;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get => min; set { min = value; Set(current); } }
        public float maxValue { get => max; set { max = value; Set(current); } }
        public bool wholeNumbers { get => whole; set { whole = value; Set(current); } }
        /// <summary>Clamped to [minValue, maxValue] (rounded with wholeNumbers); a change fires onValueChanged.</summary>
        public float value { get => current; set => Set(value); }
        void Set(float v)
        {
            v = Mathf.Clamp(v, min, max);
            if (whole) v = (float)Math.Round(v);
            if (v == current) return;
            current = v;
            onValueChanged.Invoke(v);
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.Graphic
    {
        string content = "";
        public virtual string text { get => content; set => content = value ?? ""; }
        public float fontSize { get; set; } = 36;
    }

    /// <summary>World-space TextMesh Pro text.</summary>
    public class TextMeshPro : TMP_Text { }

    /// <summary>UI TextMesh Pro text.</summary>
    public class TextMeshProUGUI : TMP_Text { }
}
