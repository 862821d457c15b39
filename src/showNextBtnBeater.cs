/*
 * Gives sound cues and shows the next button, with each method only calling the shared sound
 * manager or the next-button script.
 */
using UnityEngine;
using UnityEngine.UI;
public class showNextBtnBeater : MonoBehaviour {
    public NexBtnSunshineGameplay nextBtn;

    public void showNextButtonBeaterScene() {
        SoundManager._instance.beaterPlaceSound(1.0f);
        SoundManager._instance.nextButtonAppearanceSound(1.0f);
        nextBtn.showNextBtn();
    }
    public void playSound() {
        SoundManager._instance.popUpSound(1);
    }
}
