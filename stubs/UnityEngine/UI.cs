// Stand-in for the Unity engine, not Unity's code: the UI, events and event system that the
// scripts call. A graphic covers a rectangle of the screen that the host sets.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public Rect rect;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }

    public class InputField : Behaviour
    {
        public readonly UnityEvent onValueChange = new UnityEvent();
        string value = "";

        public string text
        {
            get => value;
            set
            {
                this.value = value;
                onValueChange.Invoke();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current => Engine.First<EventSystem>();

        // The active graphics whose rectangle holds the point.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) =>
            raycastResults.AddRange(from o in Engine.scene
                                    where o.activeInHierarchy
                                    from g in o.components.OfType<Graphic>()
                                    where g.rect.Contains(eventData.position)
                                    select new RaycastResult { gameObject = o });
    }

    public class PointerEventData
    {
        public Vector2 position;

        /// <summary>
        /// Ignores the event system it is given, unlike Unity, whose event data keeps it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem)
        {
        }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }
}
