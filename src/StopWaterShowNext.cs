/*
 * Requests the next-button sound immediately, then waits three seconds before showing the shared
 * next button.
 */
using UnityEngine;
using System.Collections;

public class StopWaterShowNext : MonoBehaviour {
    public NexBtnSunshineGameplay nextBtn;
    
    public void showNextBtn()
    {
        StartCoroutine(ShowNext());
    }

    IEnumerator ShowNext()
    {
        SoundManager._instance.nextButtonAppearanceSound(1);
        yield return new WaitForSeconds(3);
        nextBtn.showNextBtn();
    }
}
