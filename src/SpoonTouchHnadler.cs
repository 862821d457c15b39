/*
 * Drag handling for the topping spoon, using the same scheme as CarrotKnife. While isMoveAble is
 * true, pointer-down requests the pick sound, scales the spoon to 1.1 and reparents it under
 * parent, and drags keep it 30 pixels above the pointer. placeItemOnOriginalPosition tweens it
 * back to basePosition, then restores oldParent and unit scale.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SpoonTouchHnadler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler {
    [Header("GameObjects")]
    public GameObject basePosition;
    public GameObject parent;
    public GameObject oldParent;

    [Header("Variables")]
    public bool isMoveAble;
    public Camera mainCamera;
    
    #region Mouse Down
    public void OnPointerDown(PointerEventData eventData) {
        Debug.Log("pointer down clicked");
        // Unlike CarrotKnife, the sound and the scale change happen only while the spoon is
        // movable.
        if (isMoveAble) {
            SoundManager._instance.pickItemsSound(1);
            transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            transform.SetParent(parent.transform);
        }
    }
    #endregion

    #region Mouse Up
    public void OnPointerUp(PointerEventData eventData) {
        
    }
    #endregion

    #region "Mouse Drag"
    public void OnDrag(PointerEventData eventData) {
        Debug.Log("pointer drag clicked");
        if (isMoveAble) {
            Vector3 pointerPosition = Input.mousePosition;
            // These are the same offsets as the knife: 30 pixels up on screen and a depth of 100
            // for ScreenToWorldPoint. Example: (50, 80) becomes (50, 110, 100).
            pointerPosition.y += 30f;
            pointerPosition.z += 100f;
            transform.position = mainCamera.ScreenToWorldPoint(pointerPosition);
        }
    }
    #endregion

    #region Place Item on Original Position
    /// <summary>
    /// Place item on original position.
    /// </summary>
    public void placeItemOnOriginalPosition() {
        if (isMoveAble) 
        {
            // The 0.3-second tween runs first. The reparenting and the scale reset, which undoes
            // the 1.1 from pointer-down, wait for it to complete.
            LeanTween.move(transform.gameObject, basePosition.transform.position, .3f).setOnComplete(
                delegate (){
                    transform.SetParent(oldParent.transform);
                    transform.localScale = Vector3.one;

                });
        }
    }
    #endregion
    
    #region Knife Animator Disable
    /// <summary>
    /// Disables the knife animator.
    /// </summary>
    public void disableKnifeAnimator() {
        // This stops the clips on this spoon's own Animation component.
        transform.GetComponent<Animation>().Stop();
    }
    #endregion
}
