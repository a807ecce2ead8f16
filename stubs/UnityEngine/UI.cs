// Stand-in for the Unity engine: UnityEngine.UI, UnityEngine.EventSystems and UnityEngine.Events,
// as plain state. The host reads Text and InputField for the screen and invokes Button.onClick.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke() { foreach (UnityAction a in listeners.ToList()) a(); }
		internal UnityEvent Copy(Func<UnityAction, UnityAction> remap) { UnityEvent e = (UnityEvent)MemberwiseClone(); e.listeners = listeners.Select(remap).ToList(); return e; }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current;
		public GameObject currentSelectedGameObject { get; private set; }
		void Awake() { if (current == null) current = this; }
		public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
		/// <summary>
		/// Always false in this stub, while in Unity it is true while the pointer is over a UI
		/// object.
		/// </summary>
		public bool IsPointerOverGameObject() { return false; }
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
		// No font is measured: every character is taken as half the font size wide.
		public float preferredWidth { get { return text.Split('\n').Max(l => l.Length) * fontSize * 0.5f; } }
		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public struct ColorBlock
	{
		public Color normalColor, highlightedColor, pressedColor, disabledColor;
		public float colorMultiplier, fadeDuration;
	}

	public class Selectable : Behaviour
	{
		public static List<Selectable> allSelectables = new List<Selectable>();
		public bool interactable = true;
		/// <summary>
		/// Every state is white in this stub, while Unity's default ColorBlock greys the pressed
		/// and disabled states.
		/// </summary>
		public ColorBlock colors = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, disabledColor = Color.white, colorMultiplier = 1f, fadeDuration = 0.1f };

		void OnEnable() { allSelectables.Add(this); }
		void OnDisable() { allSelectables.Remove(this); }

		// Navigation follows the order the selectables were enabled in.
		public Selectable FindSelectableOnDown() { int i = allSelectables.IndexOf(this); return i >= 0 && i + 1 < allSelectables.Count ? allSelectables[i + 1] : null; }
		public Selectable FindSelectableOnUp() { int i = allSelectables.IndexOf(this); return i > 0 ? allSelectables[i - 1] : null; }
		public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class InputField : Selectable
	{
		public string text = "";
		public void OnPointerClick(PointerEventData eventData) { Select(); }
	}

	public class Shadow : Behaviour
	{
		public Color effectColor = new Color(0, 0, 0, 0.5f);
	}

	public class Outline : Shadow { }
}
