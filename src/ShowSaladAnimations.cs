/*
 * Enables and plays the knife's KnifePopupAnimation, shows the tutorial line and requests the
 * pop-up sound. After 0.5 seconds, showKnife requests the knife-pop sound and activates every
 * salad object.
 */
using UnityEngine;

public class ShowSaladAnimations : MonoBehaviour {
    public GameObject[] saladObj;
    public GameObject knife;
    public GameObject tutorialLine;

    public void showSaladObjects() {
        knife.GetComponent<Animation>().enabled = true;
        Animation anim = knife.GetComponent<Animation>();
        string animText = anim["KnifePopupAnimation"].name;
        anim.Play(animText);
        tutorialLine.SetActive(true);
        SoundManager._instance.popUpSound(1);
        // Despite its name, showKnife activates the salad objects; the knife itself is already
        // animated above.
        Invoke("showKnife", 0.5f);
    }

    public void showKnife() {
        SoundManager._instance.knifePopSound(1);
        for (int i = 0; i < saladObj.Length; i++)
        {
            saladObj[i].SetActive(true);
        }
    }
}
