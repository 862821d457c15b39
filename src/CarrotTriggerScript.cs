/*
 * Marks one cut point on the carrot. When a collider enters, it locks the knife, disables this
 * trigger, snaps the knife to the first child and chains five rotation tweens as a chopping
 * motion. The last tween slides this slice to carrotMovePosition and unlocks the knife. When the
 * slide completes, CarrotTriggerManager enables the next cut point.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using System.Collections.Generic;
public class CarrotTriggerScript : MonoBehaviour {
    
    public CarrotTriggerManager carrotTriggerManager;
    public GameObject carrotMovePosition;
    private void OnTriggerEnter2D(Collider2D other)
    {
        SoundManager._instance.knifeCuttinSound(1);
        // The entering collider must carry CarrotKnife; its drag handler ignores the pointer until
        // isMoveAble is set true again at the end of the chain.
        other.GetComponent<CarrotKnife>().isMoveAble = false;
        // The collider is disabled first so a second entry cannot restart the chain while the
        // tweens run.
        GetComponent<BoxCollider2D>().enabled = false;
        other.transform.position = transform.GetChild(0).position;
        // The rotations alternate z between 0 and 30 with y held at 60. Their durations add up to
        // 0.2 + 0.2 + 0.5 + 0.2 + 0.5 = 1.6 seconds before the slice moves.
        LeanTween.rotate(other.gameObject, new Vector3(0, 60, 0), 0.2f).setOnComplete(delegate ()
        {
            LeanTween.rotate(other.gameObject, new Vector3(0, 60, 30), 0.2f).setOnComplete(delegate ()
            {
                LeanTween.rotate(other.gameObject, new Vector3(0, 60, 0), 0.5f).setOnComplete(delegate ()
                {
                    LeanTween.rotate(other.gameObject, new Vector3(0, 60, 30), 0.2f).setOnComplete(delegate ()
                    {
                        LeanTween.rotate(other.gameObject, new Vector3(0, 60, 0), 0.5f).setOnComplete(delegate ()
                        {
                            // The knife is released as soon as the slide starts, but the manager
                            // advances only when the 0.3-second slide completes.
                            LeanTween.move(transform.gameObject, carrotMovePosition.transform.position, .3f).setOnComplete(enableOtherCollider);
                            other.GetComponent<CarrotKnife>().isMoveAble = true;

                        });
                    });
                });
            });
        });
    }

    /// <summary>
    /// This does the same slide and knife release as the end of the tween chain, but after a flat
    /// one-second wait instead.
    /// </summary>
    IEnumerator moveCarrotSlice(GameObject knife) {
        yield return new WaitForSeconds(1);
        LeanTween.move(transform.gameObject, carrotMovePosition.transform.position, .3f).setOnComplete(enableOtherCollider);
        knife.GetComponent<CarrotKnife>().isMoveAble = true;
    }

    /// <summary>
    /// This is the completion callback for the slice slide, and it forwards to the shared manager.
    /// </summary>
    public void enableOtherCollider() {
        carrotTriggerManager.carrotSlicedEnableCollider();
    }
}
