/*
 * Lets the player drag a knife over a carrot. The first pointer-down swaps the whole carrot image
 * for its slice objects and hides the tutorial line. While isMoveAble is true, pointer-down
 * reparents the knife under parent and drags move it with the pointer. CarrotTriggerScript clears
 * isMoveAble while a cut animates and sets it again afterwards. placeItemOnOriginalPosition tweens
 * the knife back to basePosition.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CarrotKnife : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler {
    [Header("GameObjects")]
    public GameObject basePosition;
    public GameObject parent;
    public GameObject oldParent;
    public GameObject knife;
    public GameObject carrot;
    public GameObject tutorialLine;
    public GameObject[] carrotSlices;
    /// <summary>
    /// This flag is set on the first pointer-down and nothing here resets it, so the carrot is
    /// swapped for slices only once in this component's lifetime.
    /// </summary>
    bool isCarrotShowed;

    [Header("Variables")]
    public bool isMoveAble;
    public Camera mainCamera;
    
    #region Mouse Down
    public void OnPointerDown(PointerEventData eventData) {
        if (!isCarrotShowed)
        {
            SoundManager._instance.pickItemsSound(1);
            carrot.GetComponent<UnityEngine.UI.Image>().enabled = false;
            for (int i = 0; i < carrotSlices.Length; i++)
            {
                carrotSlices[i].SetActive(true);
            }
            isCarrotShowed = true;
            tutorialLine.SetActive(false);
        }
        Debug.Log("pointer down clicked");
        if (isMoveAble) {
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
        if (isMoveAble) {
            Vector3 pointerPosition = Input.mousePosition;
            // The pointer is lifted 30 pixels on screen, and z becomes the depth from the camera
            // that ScreenToWorldPoint uses. Example: a pointer at (200, 400) becomes (200, 430,
            // 100) before conversion.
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
            // The tween takes 0.3 seconds. The knife goes back to oldParent and unit scale only in
            // the completion callback, so it stays under parent until it lands.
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
        // This stops every clip on the knife's Animation component but leaves the component
        // enabled.
        knife.GetComponent<Animation>().Stop();
    }
    #endregion
}
