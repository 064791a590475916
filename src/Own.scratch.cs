using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class AnimationCamera : UnityEngine.MonoBehaviour
{
	public GameObject Target;
	public float SmoothFactor;
	public void DoAnimation(string name, ED_Void callback, bool b) => throw null;
	public void DoAnimationTarget(string name) => throw null;
}

public partial class CustomAnimator : UnityEngine.MonoBehaviour
{
	public Animator animator;
	public float transtionTime;
	public void PlayAnimation(string parameterName, int value, System.Action<CustomAnimator> onComplete = null) => throw null;
	public void PauseAnimation() => throw null;
	public void ResumeAnimation() => throw null;
}

public partial class CustomMark : UnityEngine.MonoBehaviour
{
	public bool open;
}

public delegate void ED_Void();

public delegate void ED_Void_Go(UnityEngine.GameObject go);

public delegate void ED_Void_S(string s);

public partial class RandomIdleController : UnityEngine.MonoBehaviour
{
	public event ED_Void OnTrigger;
	public bool isEnable;
}

public partial class RangeOfIntegers
{
	public int Minimum;
	public int Maximum;
}

public partial class RoleTemplate
{
	public string PrefabPathName;
	public static RoleTemplate Tem(params object[] keys) => throw null;
}

public partial class ScrollCheckBox : UnityEngine.MonoBehaviour
{
	public event ScrollCheckBox.EventClick OnClick;
	public string ScrollItemKey;
	public GameObject TargetPage;
	public bool IsSelected { get; set; }
	public bool IsChoosed { get; set; }
	public delegate void EventClick(ScrollCheckBox sender);
}

public partial class ScrollLayer : UnityEngine.MonoBehaviour
{
	public ScrollItem.EventNormal OnItemClick;
	public ScrollItem.EventNormal OnItemDragOut;
	public ScrollItem.EventMoving OnItemDraMove;
	public ScrollItem.EventCollision OnItemMoveEnd;
	public ScrollItem.EventNormal OnItemBack;
	public event ScrollContainer.QueryScrollItemKeyByType OnQueryItem;
	public bool Enabled { get; set; }
	public List<ScrollItem> GetScrollItems { get; set; }
	public void RefreshCurScrollList() => throw null;
	public void MoveComplete() => throw null;
	public void SetIsNewSign(string key, bool isNew) => throw null;
}

public partial class SingleLineAttribute : UnityEngine.PropertyAttribute
{
}

public partial class Singleton<T>
{
	public static T Instance { get; set; }
}

public enum TargetType { Color, Float, Vector, Texture }

public partial class ThumbFollow : UnityEngine.MonoBehaviour
{
	public void ResetPoition() => throw null;
	public void ChangeValueRadio(float value, bool invert) => throw null;
	public void SetParticleState(bool state) => throw null;
}

