// Stand-in for the engine's UI system (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// UnityEvent listeners that really run; graphics, raycasters and the event system are state only
// (no uGUI graphics exist, so an event-system raycast finds nothing).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public partial class UnityEvent : UnityEngine.Events.UnityEventBase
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

	public abstract partial class UnityEventBase
	{
	}
}

namespace UnityEngine.EventSystems
{
	public abstract partial class AbstractEventData
	{
	}

	public partial class BaseEventData : UnityEngine.EventSystems.AbstractEventData
	{
		public BaseEventData(UnityEngine.EventSystems.EventSystem eventSystem) { }
	}

	public partial class EventSystem : UnityEngine.EventSystems.UIBehaviour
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

	public partial class PointerEventData : UnityEngine.EventSystems.BaseEventData
	{
		public PointerEventData(UnityEngine.EventSystems.EventSystem eventSystem) : base(eventSystem) { }
		public Vector2 position { get; set; }
	}

	public partial struct RaycastResult
	{
		public GameObject gameObject { get; }
	}

	public partial class UIBehaviour : UnityEngine.MonoBehaviour
	{
	}
}

namespace UnityEngine.UI
{
	public partial class BaseRaycaster : UnityEngine.EventSystems.UIBehaviour
	{
	}

	public partial class Graphic : UnityEngine.EventSystems.UIBehaviour
	{
	}

	public partial class GraphicRaycaster : UnityEngine.UI.BaseRaycaster
	{
	}

	public partial class Image : UnityEngine.UI.MaskableGraphic
	{
	}

	public partial class MaskableGraphic : UnityEngine.UI.Graphic
	{
	}
}
