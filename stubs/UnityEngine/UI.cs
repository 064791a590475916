// Stand-in for the engine's UI system (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// UnityEvent listeners that really run; graphics, raycasters and the event system are state only
// (no uGUI graphics exist, so an event-system raycast finds nothing).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent : UnityEngine.Events.UnityEventBase
	{
		List<UnityAction> mListeners = new List<UnityAction>();

		public UnityEvent() { }

		public void AddListener(UnityEngine.Events.UnityAction call)
		{
			if (call != null)
			{
				mListeners.Add(call);
			}
		}

		/// <summary>Calls every listener, in the order they were added.</summary>
		public void Invoke()
		{
			UnityAction[] calls = mListeners.ToArray();
			for (int i = 0; i < calls.Length; i++)
			{
				calls[i]();
			}
		}
	}

	public abstract class UnityEventBase
	{
	}
}

namespace UnityEngine.EventSystems
{
	public abstract class AbstractEventData
	{
	}

	public class BaseEventData : UnityEngine.EventSystems.AbstractEventData
	{
		public BaseEventData(UnityEngine.EventSystems.EventSystem eventSystem) { }
	}

	public class EventSystem : UnityEngine.EventSystems.UIBehaviour
	{
		/// <summary>The first enabled event system in the scene (null when none).</summary>
		public static UnityEngine.EventSystems.EventSystem current
		{
			get
			{
				EventSystem[] all = Object.FindObjectsOfType<EventSystem>();
				if (all != null)
				{
					for (int i = 0; i < all.Length; i++)
					{
						if (all[i] != null && all[i].enabled)
						{
							return all[i];
						}
					}
				}
				return null;
			}
		}

		/// <summary>No uGUI graphics are drawn by the stand-in, so nothing is hit: the list is emptied.</summary>
		public void RaycastAll(UnityEngine.EventSystems.PointerEventData eventData, List<UnityEngine.EventSystems.RaycastResult> raycastResults)
		{
			if (raycastResults != null)
			{
				raycastResults.Clear();
			}
		}
	}

	public class PointerEventData : UnityEngine.EventSystems.BaseEventData
	{
		public PointerEventData(UnityEngine.EventSystems.EventSystem eventSystem) : base(eventSystem) { }
		public Vector2 position { get; set; }
	}

	public struct RaycastResult
	{
		public GameObject gameObject { get; }
	}

	public class UIBehaviour : MonoBehaviour
	{
	}
}

namespace UnityEngine.UI
{
	public class BaseRaycaster : UnityEngine.EventSystems.UIBehaviour
	{
	}

	public class Graphic : UnityEngine.EventSystems.UIBehaviour
	{
	}

	public class GraphicRaycaster : UnityEngine.UI.BaseRaycaster
	{
	}

	public class Image : UnityEngine.UI.MaskableGraphic
	{
	}

	public class MaskableGraphic : UnityEngine.UI.Graphic
	{
	}
}
