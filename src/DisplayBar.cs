/*
 * Keeps a row of slots that hold icons, recording in BarItem components which icon sits in which
 * slot, and tweens each icon to a position worked out from its slot index. Icons enter through
 * changeItem (drag drop) or changeItemClick (tap), and each gets a DragObject wired to the touch
 * handlers plus a close button. During a drag, OnMoving takes the icon out of the slot data with
 * rearrange, and isCollided opens a gap on screen at the hovered slot; OnTouchEnd then inserts the
 * icon there or destroys it. Data shifts must happen before runBack, because runBack reads
 * positions from slot indices.
 */
using UnityEngine;
using DG.Tweening;
using System;
using System.Collections.Generic;

/// <summary>
/// One slot: node is the icon in it (null when empty), type is that icon's kind, value is the
/// slider duration last played for it, and userData is the slider shown over it.
/// </summary>
public class BarItem : MonoBehaviour {
	
	public string markName;
	public GameObject node;
	public RadioSlider userData;
	public int index = -1;
	public int type = -1;
	public float value;
}

public class DisplayBar : MonoBehaviour {
	
	/// <summary>
	/// Hover state kept between isCollided calls: NOMARK means no gap is open, WITHMARK means a gap
	/// is open at the hovered slot, and MARKNOTSAME means the pointer switched slots and the gap is
	/// reopened on the next call.
	/// </summary>
	public enum CollitionState {
		NOMARK,
		WITHMARK,
		MARKNOTSAME
	}
	public delegate void ChangedCallback(int index, bool reset);
	//参数控制
	public float itemScaleTo = 0.8f;
	public float itemRunTime = 0.5f;
	public float itemScaleTime = 0.2f;
	public float currentSliderDuration;
	public bool runSliderEffect = false;
	public int defaultDepth = 2;
	/// <summary>
	/// The slots are Item1 to Item(currentItemNum + 1), and isFull compares against currentItemNum
	/// + 1.
	/// </summary>
	[Tooltip ("Total number minus one")]
	public int currentItemNum = 3;

	/// <summary>
	/// With these defaults, slot 2 sits at (-398 + 113 * 2, -60) = (-172, -60) in local space.
	/// </summary>
	public float INTERVAL = 113;
	public Vector2 ORIGIN = new Vector2 (-398, -60);
	
	//面板控制
	public event ChangedCallback changeCallBack;
	/// <summary>
	/// Prefab added to each placed icon as its delete button.
	/// </summary>
	public GameObject close;
	
	private List<BarItem> markList = new List<BarItem>();
	/// <summary>
	/// Slot hovered by the dragged icon, compared in isCollided to detect a move to another slot.
	/// </summary>
	private BarItem currentMark;
	/// <summary>
	/// Slot found by the last isCollided of a drag; OnTouchEnd uses it as the drop target.
	/// </summary>
	private BarItem collidedMark;
	private CollitionState state;
	private bool enable = true;
	private int lastItemNum = 3;
	/// <summary>
	/// Type of the icon picked up, kept because the slot's type is shifted away once the icon
	/// leaves its slot.
	/// </summary>
	private int draggedType = -1;
	
	public bool Enabled {
		get {
			return enable;
		}
		set {
			enable = value;
			// Switches the box colliders under every placed icon, so they stop or resume taking
			// touches.
			foreach (BarItem item in markList) {
				if (item.node) {
					BoxCollider[] colliders = item.node.GetComponentsInChildren<BoxCollider> ();
					foreach (BoxCollider col in colliders) {
						col.enabled = enable;
					}
				}
			}
		}
	}
	
	void Start ()
	{
		InitMark ();
	}
	
	void Update() {
		// Rebuilds the slot list whenever currentItemNum changes at runtime.
		if (lastItemNum != currentItemNum) {
			markList.Clear();
			InitMark();
		}
	}
	
	void InitMark ()
	{
		lastItemNum = currentItemNum;
		for (int i = 0; i <= currentItemNum; i++) {
			string itemName = "Item" + (i + 1);
			
			// Slots are added in index order, which getOrder relies on; markName is the name that
			// isCollided and OnMoving raycast for.
			BarItem mark = WJUtils.FindComponent<BarItem> (GameObject.Find ("UI Root/Screen_Top"), itemName);
			mark.index = i;
			mark.markName = itemName;
			markList.Add (mark);
			GameUtils.ASSERT (mark.userData != null, mark.index + "userdata null");			
		}
	}
	
	Vector2 getPosByIndex (int index)
	{
		return new Vector2 (ORIGIN.x + INTERVAL * index, ORIGIN.y);
	}
	
	void runMove (BarItem mark, GameObject node, int index, TweenCallback func = null)
	{
		// A given mark takes priority over node, and a mark with no icon makes the move do
		// nothing.
		GameObject target = mark == null ? node : mark.node;
		if (target) {
			DOTween.Kill (target.gameObject);
			target.transform.DOLocalMove (getPosByIndex (index), itemRunTime).OnComplete (func);
		}
	}

	/// <summary>
	/// Shifts each placed icon at or after index one position right on screen without touching slot
	/// data, opening a gap.
	/// </summary>
	void runOvalCompareIndex (int index)
	{
		foreach (BarItem item in markList) {
			if (item.index >= index && item.node) {
				runMove (item, null, item.index + 1);
			}
		}
	}

	/// <summary>
	/// With an index, only icons before it go back to their own slots and the gap stays open; with
	/// -1, every placed icon is sent home.
	/// </summary>
	void runBack (int index = -1)
	{
		foreach (BarItem item in markList) {
			if (index != -1) {
				if (item.index < index && item.node) {
					runMove (item, null, item.index);
				}
			} else {
				runMove (item, null, item.index);
			}
		}
	}
	
	void runAdjust (GameObject node, int index, bool run, int type)
	{
		// An animated placement tweens the icon in and wires dragging on arrival; otherwise the
		// icon appears in place and scales up from zero before its slider starts.
		if (run) {
			runMove (null, node, index, delegate {
				addEvent (node, false);
				playSliderAnimation (getMarkByIndex (index));
			});
		} else {
			node.transform.localPosition = getPosByIndex (index);
			addEvent (node, true, delegate {
				playSliderAnimation (getMarkByIndex (index));
			});
		}
		BarItem mark = getMarkByIndex (index);
		mark.node = node;
		mark.type = type;
		//为此icon增加一个删除的按钮; an icon moved from another slot keeps the one it has
		if (!node.GetComponentInChildren<UIButton> ()) {
			GameObject closeButton = NGUITools.AddChild (node, close);
			Vector2 pos = new Vector2 (node.GetComponent<UISprite> ().width / 4, node.GetComponent<UISprite> ().height / 2);
			closeButton.transform.localPosition = pos;
			closeButton.GetComponent<UIButton> ().onClick.Add (new EventDelegate (delegate() {
				stopSliderAnimation ();
				// The slot is looked up when the button is clicked, because later shifts may have
				// moved this icon to another index.
				rearrange (getMarkByNode (node).index);
				runBack ();
				GameObject.Destroy (node);
				Common.PlaySoundEffect("Common:close");
				PrefabSingleton<GameUtils>.Instance.invokEvent("showNextButton");
			}));
		}
		if (run) {
			runBack ();//marklist此刻，已经绑定了mark和node
		}
	}
	
	//------------------------------------------------------------------------
	//加载的entry的绑定
	//------------------------------------------------------------------------
	void addEvent (GameObject node, bool scale, TweenCallback call = null)
	{
		DragObject dragObj = null;
		// Any existing DragObject is removed, so only this bar's handlers are attached.
		if (dragObj = node.GetComponent<DragObject> ()) {
			Destroy (dragObj);
		}
		var box = node.GetComponent<BoxCollider> ();
		if (box && !box.enabled) {
			node.GetComponent<BoxCollider> ().enabled = true;
		}
		dragObj = node.AddComponent<DragObject> ();
		dragObj.IsSmoothMove = true;
		dragObj.OnTouchBegin += OnTouchBegin;
		dragObj.OnMoving += OnMoving;
		dragObj.OnTouchEnd += OnTouchEnd;
		
		dragObj.TouchIncreaseZorder = 100;
		dragObj.TouchEffectRotationBy = Vector3.zero;
		dragObj.TouchEffectPositionBy = Vector3.zero;
		// Starts invisible and undraggable until the scale tween finishes.
		if (scale) {
			dragObj.CanDragMove = false;
			node.transform.localScale = Vector3.zero;
		}

		node.transform.DOScale (itemScaleTo, itemScaleTime).OnComplete (
			delegate {
				dragObj.CanDragMove = true; 
				if (call != null) call();}		
		);
	}
	
	/// <summary>
	/// 删除后，交换下中间的空格
	/// </summary>
	/// <param name="index">Index.</param>
	void changeMarkNode (int index)
	{
		currentMark = null; 
		if (index >= 0) {
			// Copies each slot from its left neighbour, from the first empty slot down to index +
			// 1. Example: with A, B, empty, empty and index 1, slot 2 becomes B; getNullIndex(1)
			// then returns 1, and runAdjust overwrites slot 1, giving A, new, B.
			for (int i = getNullIndex(currentItemNum); i > index; i --) {
				BarItem bar1 = getMarkByIndex(i);
				BarItem bar0 = getMarkByIndex(i - 1);
				bar1.node = bar0.node;
				bar1.type = bar0.type;
			}
		}
	}
	
	/// <summary>
	/// 计算空格的下标
	/// </summary>
	/// <returns>The null index.</returns>
	/// <param name="index">Index.</param>
	int getNullIndex (int index)
	{		
		if (index == 0) {
			return index;
		}
		else if (index > 0) {
			if (getNodeByIndex (index + 1)) {
				return index;
			} else {
				for (; !getNodeByIndex (index) && index != -1; index -- );
				return index + 1;
			}
		} else {
			return 0;
		}
	}
	
	GameObject getNodeByIndex (int index)
	{
		foreach (BarItem mark in markList) {
			if (mark.index == index) {
				return mark.node;
			}
		}
		// An index outside the list yields null, which ends the scans in rearrange and
		// getNullIndex.
		return null;
	}
	
	BarItem getMarkByIndex (int index)
	{
		foreach (BarItem mark in markList) {
			if (mark.index == index) {
				return mark;
			}
		}
		return null;
	}

	BarItem getMarkByNode (GameObject node)
	{
		foreach (BarItem mark in markList) {
			if (mark.node == node) {
				return mark;
			}
		}
		// Null for an icon that no slot holds, as after OnMoving has removed it.
		return null;
	}

	/// <summary>
	/// 重排位置（物理位置+数据结构
	/// </summary>
	/// <param name="index">Index.</param>
	void rearrange (int index)
	{
		//清空数据结构中的点
		BarItem removeMark = getMarkByIndex(index);
		removeMark.node = null;
		//排数据
		int i = index + 1;
		// Example: with A, B, C, empty and index 0, slot 0 takes B and slot 1 takes C; the scan
		// stops at empty slot 3, and slot 2 is cleared, giving B, C, empty, empty. Only data
		// changes here, and callers run runBack for the positions.
		for (; getNodeByIndex(i); i ++) {
			BarItem mark = getMarkByIndex(i);
			BarItem markLast = getMarkByIndex(i - 1);
			markLast.node = mark.node;
			markLast.type = mark.type;

		}
		BarItem lastFilledMark = getMarkByIndex(i - 1);
		lastFilledMark.node = null;
	}
	
	void complete (DragObject obj, float delay = 0, bool isRemoveEf = true)
	{
		// Restores the resting scale and upright rotation after a drag.
		obj.transform.DOScale (itemScaleTo, itemScaleTime);						
		obj.transform.DORotateQuaternion (Quaternion.Euler(Vector3.zero), itemScaleTime);
	}
	
	void runToTouchPos (DragObject obj)
	{
		// Maps the current touch into the icon parent's local space, with z flattened to 0, so the
		// icon follows the finger.
		Vector3 pos = UICamera.mainCamera.ScreenToWorldPoint (UICamera.currentTouch.pos);
		pos.z = 0;
		pos = obj.transform.parent.InverseTransformPoint (pos);
		obj.SetRealPos (pos);
	}
	
	void playSliderAnimation (BarItem mark)
	{
		if (runSliderEffect) {
			stopSliderAnimation ();
			RadioSlider slider = mark.userData;
			// A zero duration plays nothing; the value stored in mark.value is what OnTouchBegin
			// reloads when this icon is dragged again.
			if (!GameUtils.floatEquals(currentSliderDuration, 0)) {
				slider.transform.position = mark.node.transform.position;
				slider.duration = currentSliderDuration;
				mark.value = currentSliderDuration;
				slider.doAnimation ();
				// When the countdown ends, the duration is cleared and the icon's sprite name
				// gains an "a" suffix, added only once.
				slider.endCall += () => {
					currentSliderDuration = 0;
					if (mark.node) {
						UISprite icon = mark.node.GetComponent<UISprite> ();
						if (icon) {
							if (!icon.spriteName.EndsWith("a")) {
								icon.spriteName += "a";
							}
						}
					}
				};
			} else {
				Debug.LogWarning("time is zero");
			}

		} else {
			// With the effect off, only the sprite switch happens, when the Action run for
			// currentSliderDuration calls overCall.
			Action ac = Action.runAction (gameObject, null, currentSliderDuration);
			ac.overCall += () => {
				if (mark.node) {
					UISprite icon = mark.node.GetComponent<UISprite> ();
					if (icon) {
						if (!icon.spriteName.EndsWith ("a")) {
							icon.spriteName += "a";
						}
					}
				}
			};
		}
		
	}
	
	public int getCurrentItemNum ()
	{
		// Counts the slots holding an icon, not the slot total.
		int count = 0;
		foreach (BarItem mark in markList) {
			if (mark.node) {
				count++;
			}
		}
		return count;
	}
	
	public bool isFull ()
	{
		int count = getCurrentItemNum ();
		if (count == currentItemNum + 1) {
			// ShowNullPop matches the "Show" + name event that a NullPop whose object is named
			// NullPop registers.
			PrefabSingleton<GameUtils>.Instance.invokEvent("ShowNullPop");
			return true;
		}
		return false;
	}

	public void stopSliderAnimation ()
	{
		if (runSliderEffect) {
			RadioSlider slider;
			foreach (BarItem item in markList) {
				slider = item.userData;
				if (slider) {
					slider.stopAnimation();
				}
			}
		}
	}
	
	public BarItem isCollided ()
	{

		// A full bar accepts nothing, so no gap opens.
		if (isFull ()) {
			return null;
		}
		RaycastHit hit;
		foreach (BarItem mark in markList) {
			if (GameUtils.raycastHit(mark.markName, true, out hit)) {
				stopSliderAnimation();
				if (!Enabled) {
					// With the bar disabled, the drop goes to the first empty slot and no icons
					// shift.
					return getMarkByIndex(getNullIndex(currentItemNum));
				}
				BarItem hitMark = hit.collider.gameObject.GetComponent<BarItem> ();
				if (hitMark) {
					// The gap opens only when none is open or the slot changed on the previous
					// call, so hovering one slot doesn't restart the tweens every frame.
					if (state == CollitionState.NOMARK || state == CollitionState.MARKNOTSAME) {
						runOvalCompareIndex (hitMark.index);
						state = CollitionState.WITHMARK;
					}   
					if (currentMark && currentMark != hitMark) { //不判断的话。运动就乱了。。 
						state = CollitionState.MARKNOTSAME; 
						//因为最大值时，会在运动到到达值后，立刻把mark打回原位
						if (hitMark.index > currentMark.index) {
							runMove (currentMark, null, currentMark.index); //把以前的mark弄回去先
						}
					
					}
					currentMark = hitMark;
					return hitMark;
				}
			}
		}
		// Leaving all slots closes the gap once and forgets the hovered slot.
		if (currentMark && state != CollitionState.NOMARK) {
			state = CollitionState.NOMARK;
			setNullMark();
			runBack ();
		}
		return null;
	}

	public void changeItem (GameObject node, BarItem mark, int type)
	{
		// Shifts slot data right from the target slot, moves the icon into the bar, then tweens it
		// into the freed slot.
		changeMarkNode (mark.index);
		GameUtils.addChildToAnotherParent (node, gameObject, true, defaultDepth);
		int index = getNullIndex (mark.index);
		runAdjust (node, index, true, type);
	}
	
	public void changeItemClick (GameObject node, int type)
	{
		GameUtils.addChildToAnotherParent (node, gameObject, true, defaultDepth);
		// A tap places the icon in the slot after the last filled one, scaling in.
		int index = getNullIndex (currentItemNum);
		runAdjust (node, index, false, type);
	}

	public void setNullMark ()
	{
		currentMark = null;
	}
	
	public List<int> getOrder ()
	{
		// Types of the placed icons, from left to right.
		List<int> tagList = new List<int> ();
		foreach (BarItem mark in markList) {
			if (mark.node) {
				tagList.Add (mark.type);
			}
		}
		return tagList;
	}
	
	//------------------------------------------------
	//图标添加按键
	//-------------------------------------------------
	bool OnTouchBegin (DragObject obj)
	{
		PrefabSingleton<GameUtils>.Instance.invokEvent("disableScroll");
		Common.PlaySoundEffect("Common:006");
		
		// The icon's own collider stays off while it is dragged; OnTouchEnd turns it back on after
		// itemRunTime.
		obj.GetComponent<BoxCollider> ().enabled = false;
		BarItem itemmark = getMarkByNode(obj.gameObject);	
		currentSliderDuration = itemmark.value;
		draggedType = itemmark.type;
		
		//用来作为判断collided和changmark的前提
		//也就是说collided可以用来直接拖动所谓的空位！
		obj.Tag = 100;
		collidedMark = null;
		state = CollitionState.NOMARK;
		stopSliderAnimation ();
		
		return false;
	}
	
	bool OnMoving (DragObject obj, Vector2 delta)
	{
		runToTouchPos (obj);
		BarItem itemmark = getMarkByNode (obj.gameObject);
		RaycastHit hit;
		// This runs once per drag, because after rearrange the icon is no longer bound and
		// getMarkByNode returns null.
		if (itemmark && !GameUtils.raycastHit(itemmark.markName, true, out hit, "NGUI")) {
			rearrange (itemmark.index);
			bool hasCollided = false;
			foreach (BarItem mark in markList) {
				if (GameUtils.raycastHit(mark.markName, true, out hit, "NGUI")) {
					BarItem hitMark = hit.collider.gameObject.GetComponent<BarItem> ();
					
						if (hitMark) {
							hasCollided = true;
							// Icons before the hovered slot go home, and isCollided then shifts
							// the ones from that slot onward.
							runBack(hitMark.index);
							
						}
				}
			}
			if(!hasCollided) {
				runBack();
			}
			obj.Tag = itemmark.type;
		}
			
		if (obj.Tag != 100) {

			collidedMark = isCollided ();
		} 
		return false;
	}
	
	bool OnTouchEnd (DragObject obj)
	{
		ED_Void_F reenable = (a) => {
			if(obj) {
				BoxCollider box = obj.GetComponent<BoxCollider> ();
				if (box) box.enabled = true;
			}
			PrefabSingleton<GameUtils>.Instance.invokEvent("enableScroll");
		};

		Schedule.scheduleOnce (gameObject, reenable, itemRunTime);
		GameUtils.increaseZOrder (obj.gameObject, 100);	
		setNullMark ();
		// An icon that left its slot is inserted where it was dropped, or destroyed if it was
		// dropped outside the slots.
		if (obj.Tag != 100) {
			if (collidedMark) {
				changeItem (obj.gameObject, collidedMark, draggedType);
				complete (obj, 0);
				if (changeCallBack != null) {
					changeCallBack (draggedType, true);
				}
				Common.PlaySoundEffect("Common:012");



			} else {
				DeleteItem (obj.gameObject);
			}
		} else {
			// The icon never left its slot, so it tweens back to it.
			BarItem itemmark = getMarkByNode (obj.gameObject);
			if(itemmark) {
				runMove (itemmark, null, itemmark.index);
				complete (obj, 0);
			}
		}
		return true;
	}
	
	public void DeleteItem (GameObject obj)
	{
		DOTween.Kill(obj);
		GameObject.Destroy(obj);
		// Clears the pending slider duration loaded from the dragged icon's slot.
		currentSliderDuration = 0;
		stopSliderAnimation ();
		Common.PlaySoundEffect("Common:close");
		PrefabSingleton<GameUtils>.Instance.invokEvent("showNextButton");
		
	}
}
