/*
 * Turns NGUI's press, drag and double-click messages on this object into C# events that carry
 * touch positions. A press records the start point, and each drag or release updates the last
 * point, the per-event delta and the total offset from the start before raising its event. The
 * Ngui properties convert these pixel values through WJUtils.Pixel2Ngui.
 */
using UnityEngine;

public class NGUIEventDelegate : MonoBehaviour {

    public event EventParams OnTouchBegin;
    public event EventParams OnTouchEnd;
    public event EventParams OnMoving;
    public event EventParams OnDoubleTouch;

    public delegate void EventParams(NGUIEventDelegate sender);

    [HideInInspector]
    public Vector2 PixelTouchBeginPos = Vector2.zero;

    [HideInInspector]
    public Vector2 PixelLastTouchPos = Vector2.zero;

    [HideInInspector]
    public Vector2 PixelOffsetPos = Vector2.zero;

    [HideInInspector]
    public Vector2 PixelTotalOffsetPos = Vector2.zero;

    /// <summary>
    /// 触碰开始的位置
    /// </summary>
    public Vector2 NguiTouchBeginPos
    {
        get{ return WJUtils.Pixel2Ngui(PixelTouchBeginPos); }
    }

    /// <summary>
    /// 上一个触碰到的位置
    /// </summary>
    public Vector2 NguiLastTouchPos
    {
        get { return WJUtils.Pixel2Ngui(PixelLastTouchPos); }
    }


    public Vector2 NguiOffsetPos
    {
        get { return WJUtils.Pixel2Ngui(PixelOffsetPos); }
    }
    public Vector2 NguiTotalOffsetPos
    {
        get { return WJUtils.Pixel2Ngui(PixelTotalOffsetPos); }
    }


    void OnDoubleClick()
    {
        if (OnDoubleTouch != null)
        {
            OnDoubleTouch(this);
        }
    }


    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            // Positions are recorded only when a handler is subscribed, so with no OnTouchBegin
            // listener PixelTouchBeginPos keeps its old value and later totals are measured from
            // it.
            if (OnTouchBegin != null)
            {
                PixelTouchBeginPos = UICamera.currentTouch.pos;
                PixelLastTouchPos = PixelTouchBeginPos;

                OnTouchBegin(this);
            }
        }
        else
        {
            if (OnTouchEnd != null)
            {
                PixelLastTouchPos = UICamera.currentTouch.pos;
                // Example: a press at (100,200) and a release at (160,180) give a total offset of
                // (60,-20), while PixelOffsetPos holds only the latest delta.
                PixelTotalOffsetPos = PixelLastTouchPos - PixelTouchBeginPos;
                PixelOffsetPos = UICamera.currentTouch.delta;

                OnTouchEnd(this);
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (OnMoving != null)
        {
            PixelLastTouchPos = UICamera.currentTouch.pos;
            PixelTotalOffsetPos = PixelLastTouchPos - PixelTouchBeginPos;
            PixelOffsetPos = UICamera.currentTouch.delta;

            OnMoving(this);
        }

    }

    /// <summary>
    /// Clears the current touch's press and drag targets and its drag flag; without a current touch
    /// it does nothing.
    /// </summary>
    public void RemoveEventFocus()
    {
        UICamera.MouseOrTouch mot = UICamera.currentTouch;

        if (mot != null)
        {
            mot.dragStarted = false;
            mot.pressed = null;
            mot.dragged = null;

            mot.current = null;
        }
    }

}
