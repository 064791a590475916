/*
 * Parents a UI widget under a screen-edge anchor object and slides or fades it between an
 * on-screen and an off-screen spot. PlaceToSide stores the side and has to come first, since both
 * position helpers switch on it. MoveIn and MoveOut tween the local position to the show or hide
 * spot, and FadeIn and FadeOut tween the UIWidget alpha to 1 or 0. Each kills the running tween of
 * its kind before starting, so a new call replaces an earlier one, and each passes this widget to
 * the optional callback when its tween completes.
 */
using UnityEngine;
using DG.Tweening;

public class KeepSideWidget : MonoBehaviour {

    /// <summary>
    /// Added to both the show and hide positions, so it shifts the widget's whole travel path.
    /// </summary>
    public Vector2 offset = Vector2.zero;

    public delegate void EventKeepSideWidget(KeepSideWidget sender);

    /// <summary>
    /// With Center, the show and hide positions coincide, so moves do nothing visible until
    /// PlaceToSide picks another side.
    /// </summary>
    private UIAnchor.Side mSide = UIAnchor.Side.Center; 


    public void PlaceToSide(UIAnchor.Side side, bool isShowed = false)
    {
        mSide = side;

        // Reparents under the anchor object named after the side, such as UI Root/Screen_TopLeft
        // for TopLeft.
        WJUtils.AddChild(GameObject.Find("UI Root/Screen_" + mSide.ToString()), gameObject, true);

        // Snaps straight to either spot without tweening, so the widget starts in a known place
        // before any MoveIn or MoveOut.
        gameObject.transform.localPosition = isShowed ? CalcShowLocalPosition() : CalcHideLocalPosition();

    }

    public void MoveIn(
        float duration = 0.3f, 
        Ease ease = Ease.InOutSine, 
        EventKeepSideWidget callback = null, float delay = 0)
    {
        // DOKill stops every tween on this transform, so a move started mid-way takes over from
        // the current position instead of running alongside the old one.
        gameObject.transform.DOKill();

        // The false argument turns off DOTween's integer snapping; SetDelay, though chained last,
        // still holds the tween back by delay seconds before it starts.
        gameObject.transform.DOLocalMove(CalcShowLocalPosition(), duration, false)
            .SetEase(ease)
            .OnComplete(() =>
            {
                if (callback != null)
                {
                    callback(this);
                }
            })
            .SetDelay(delay);
    }

    public void MoveOut(
        float duration = 0.3f,
        Ease ease = Ease.InOutSine,
        EventKeepSideWidget callback = null, float delay = 0)
    {
        // Same takeover as MoveIn, so MoveOut during a running MoveIn reverses from wherever the
        // widget is.
        gameObject.transform.DOKill();

        gameObject.transform.DOLocalMove(CalcHideLocalPosition(), duration, false)
            .SetEase(ease)
            .OnComplete(() =>
            {
                if (callback != null)
                {
                    callback(this);
                }
            })
            .SetDelay(delay);
    }

    public void FadeIn(
        float duration = 0.3f,
        Ease ease = Ease.InOutSine,
        EventKeepSideWidget callback = null)
    {
        // The widget also serves as the tween id below, which ties each fade to this widget.
        var widget = gameObject.GetComponent<UIWidget>();

        // Kills an earlier fade, which carries the widget as its id.
        DOTween.Kill(widget);

        // The getter reads the live alpha when the tween starts, so a fade begun at 0.4 still
        // takes the full duration to reach 1.
        DOTween.To(() =>
        {
            return widget.alpha;
        }, (a) =>
            {
                widget.alpha = a;
            }, 1, duration)
            .SetId(widget)
            .SetEase(ease)
            .OnComplete(() =>
            {
                if (callback != null)
                {
                    callback(this);
                }
            });
    }



    public void FadeOut(
        float duration = 0.3f,
        Ease ease = Ease.InOutSine,
        EventKeepSideWidget callback = null)
    {
        var widget = gameObject.GetComponent<UIWidget>();

        // Uses the same id as FadeIn, so fading out cancels a running fade-in and the other way
        // round.
        DOTween.Kill(widget);

        DOTween.To(() =>
        {
            return widget.alpha;
        }, (a) =>
            {
                widget.alpha = a;
            }, 0, duration)
            .SetId(widget)
            .SetEase(ease)
            .OnComplete(() =>
            {
                if (callback != null)
                {
                    callback(this);
                }
            });
    }

    /// <summary>
    /// Shifting by -center puts the bounds' center on the anchor point, and adding extents moves
    /// the widget so its edge meets the anchor from inside: for Bottom with center (0,10) and
    /// extents (50,20), the result is (0,-10)+(0,20) = (0,10), putting the bottom edge on the
    /// anchor line.
    /// </summary>
    protected virtual Vector2 CalcShowLocalPosition()
    {
        Bounds widgetBounds = NGUIMath.CalculateRelativeWidgetBounds(gameObject.transform);

        Vector2 showPos = Vector2.zero;

        // Any side not listed leaves showPos at zero, so only offset applies.
        switch (mSide)
        {
            case UIAnchor.Side.Bottom:
                {
                    showPos = -widgetBounds.center + new Vector3(0, widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.BottomLeft:
                {
                    showPos = -widgetBounds.center + new Vector3(widgetBounds.extents.x, widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.BottomRight:
                {
                    showPos = -widgetBounds.center + new Vector3(-widgetBounds.extents.x, widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.Center:
                {
                    showPos = -widgetBounds.center;
                }
                break;
            case UIAnchor.Side.Left:
                {
                    showPos = -widgetBounds.center + new Vector3(widgetBounds.extents.x, 0, 0);
                }
                break;
            case UIAnchor.Side.Right:
                {
                    showPos = -widgetBounds.center + new Vector3(-widgetBounds.extents.x, 0, 0);
                }
                break;
            case UIAnchor.Side.TopLeft:
                {
                    showPos = -widgetBounds.center + new Vector3(widgetBounds.extents.x, -widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.Top:
                {
                    showPos = -widgetBounds.center + new Vector3(0, -widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.TopRight:
                {
                    showPos = -widgetBounds.center + new Vector3(-widgetBounds.extents.x, -widgetBounds.extents.y, 0);
                }
                break;
        }

        return showPos + offset;
    }

    /// <summary>
    /// Mirrors the show position across the anchor: for Bottom with center (0,10) and extents
    /// (50,20), hidePos is (0,-30), so the top edge sits on the anchor line and the widget lies
    /// wholly below it.
    /// </summary>
    protected virtual Vector2 CalcHideLocalPosition()
    {
        Bounds widgetBounds = NGUIMath.CalculateRelativeWidgetBounds(gameObject.transform);

        Vector2 hidePos = Vector2.zero;

        switch (mSide)
        {
            case UIAnchor.Side.Bottom:
                {
                    hidePos = -widgetBounds.center + new Vector3(0, -widgetBounds.extents.y, 0);
                }
                break;
            // For corners only the vertical offset flips compared with the show position, so
            // corner widgets slide up or down, not sideways.
            case UIAnchor.Side.BottomLeft:
                {
                    hidePos = -widgetBounds.center + new Vector3(widgetBounds.extents.x, -widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.BottomRight:
                {
                    hidePos = -widgetBounds.center + new Vector3(-widgetBounds.extents.x, -widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.Center:
                {
                    hidePos = -widgetBounds.center;
                }
                break;
            case UIAnchor.Side.Left:
                {
                    hidePos = -widgetBounds.center + new Vector3(-widgetBounds.extents.x, 0, 0);
                }
                break;
            case UIAnchor.Side.Right:
                {
                    hidePos = -widgetBounds.center + new Vector3(widgetBounds.extents.x, 0, 0);
                }
                break;
            case UIAnchor.Side.TopLeft:
                {
                    hidePos = -widgetBounds.center + new Vector3(widgetBounds.extents.x, widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.Top:
                {
                    hidePos = -widgetBounds.center + new Vector3(0, widgetBounds.extents.y, 0);
                }
                break;
            case UIAnchor.Side.TopRight:
                {
                    hidePos = -widgetBounds.center + new Vector3(-widgetBounds.extents.x, widgetBounds.extents.y, 0);
                }
                break;
        }

        return hidePos + offset;
    }
}
