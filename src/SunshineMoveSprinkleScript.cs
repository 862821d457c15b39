/*
 * Lets the player drag a sprinkle with the pointer, but only while the pointer stays inside the
 * restricted rectangle.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SunshineMoveSprinkleScript : MonoBehaviour, IDragHandler, IBeginDragHandler {
    Vector3 lInitPos;

    [Header("GameObjects")]
    public GameObject parent;
    [Header("Variables")]
    public bool isMoveAble;
    public GameObject help;
    public Camera mainCamera;
    public RectTransform restictedPosition;

    public void OnDrag(PointerEventData eventData) {
        help.SetActive(false);

        // The screen point is turned into world space with z flattened to 0; z is then raised to
        // 100 before the position is set.
        Vector3 pointerPosition = new Vector3(mainCamera.ScreenToWorldPoint(eventData.position).x,
            mainCamera.ScreenToWorldPoint(eventData.position).y, 0);
        // Outside the rectangle the drag does nothing, so the sprinkle stays where it last was
        // inside.
        if (RectTransformUtility.RectangleContainsScreenPoint(restictedPosition, eventData.position, mainCamera)) {
            Debug.Log("Drag area......");
            pointerPosition.z += 100;
            transform.position = pointerPosition;
        }
    }

    /// <summary>
    /// The Animator is switched off so its animation stops once the player starts dragging.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData) {
        SoundManager._instance.pickItemsSound(1f);
        // to disable animation
        GetComponent<Animator>().enabled = false;
    }
}
