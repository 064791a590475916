/*
 * Sets a sorting order once, at Start: on this object's Canvas if it has one, otherwise on each
 * Renderer found in its children.
 */
using UnityEngine;

public class UIDepth : MonoBehaviour {
    public int order = 100;
    public bool autoAddRectTransform = false;

    Renderer[] renders;
	// Use this for initialization
	void Start () {
        if (autoAddRectTransform) {
            if(!GetComponent<RectTransform>()) {
                gameObject.AddComponent<RectTransform>();
            }
        }
        Canvas canvas = GetComponent<Canvas>();
        if (canvas != null) {
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;
        }else {
            // Renderers added after Start keep their own order.
            renders = GetComponentsInChildren<Renderer>();
            foreach (var item in renders) {
                item.sortingOrder = order;
            }
        }
	}
}
