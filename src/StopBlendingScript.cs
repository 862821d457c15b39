/*
 * Ends blending. It shows the final mixture, plays PutBlenderBackAnimation on the beater, swaps
 * its sprite and stops SoundManager's soundSource. After 0.2 seconds it shows the next button.
 */
using UnityEngine;
using System.Collections;

public class StopBlendingScript : MonoBehaviour {
    public GameObject beater;
    public GameObject finalMixture;
    public Sprite beaterSprite;
    public NexBtnSunshineGameplay nextBtn;

	public void stopBlending(){
        finalMixture.SetActive(true);
        Animation anim = beater.GetComponent<Animation>();
        string animText = anim["PutBlenderBackAnimation"].name;
        anim.Play(animText);
        beater.GetComponent<UnityEngine.UI.Image>().sprite = beaterSprite;
        // Stopping soundSource directly halts whatever clip that source is currently playing.
        SoundManager._instance.soundSource.Stop();
        StartCoroutine(showNext());
        
    }

    IEnumerator showNext() {
        // The sound is requested before the wait, so it plays 0.2 seconds before the button
        // appears.
        SoundManager._instance.nextButtonAppearanceSound(1);
        yield return new WaitForSeconds(0.2f);
        nextBtn.showNextBtn();

    }
}
