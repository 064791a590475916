using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public partial class UnityEvent : UnityEngine.Events.UnityEventBase
	{
		public UnityEvent() { }
		public void AddListener(UnityEngine.Events.UnityAction call) => throw null;
		public void Invoke() => throw null;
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
		public static UnityEngine.EventSystems.EventSystem current { get; set; }
		public void RaycastAll(UnityEngine.EventSystems.PointerEventData eventData, List<UnityEngine.EventSystems.RaycastResult> raycastResults) => throw null;
	}

	public partial class PointerEventData : UnityEngine.EventSystems.BaseEventData
	{
		public PointerEventData(UnityEngine.EventSystems.EventSystem eventSystem) : base(eventSystem) { }
		public Vector2 position { get; set; }
	}

	public partial struct RaycastResult
	{
		public GameObject gameObject { get => throw null; set { } }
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
