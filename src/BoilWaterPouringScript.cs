/*
 * Drives the kettle step of the recipe. showKettleHelpArrow turns on the kettle's first child as a
 * hint. kettleClicked hides that hint, plays the pouring clip, shows the second child and, 0.2
 * seconds later, enables the bowl water's Animator. showNextBtn plays the stop clip and reveals
 * the shared next button.
 */
using UnityEngine;

public class BoilWaterPouringScript : MonoBehaviour {
    public GameObject kettle;
    public GameObject waterInBowl;
    public NexBtnSunshineGameplay nextBtn;

    public void showKettleHelpArrow() {
        kettle.transform.GetChild(0).gameObject.SetActive(true);
    } 

	public void kettleClicked(){
        SoundManager._instance.pouringSound(1);
        kettle.transform.GetChild(0).gameObject.SetActive(false);
        Animation anim = kettle.GetComponent<Animation>();
        string animText = anim["WaterPouringKettleAnimation"].name;
        anim.Play(animText);
        kettle.transform.GetChild(1).gameObject.SetActive(true);
        // Invoke finds the method by its name string, so renaming showWaterInBowl breaks this
        // delay without a compile error.
        Invoke("showWaterInBowl", 0.2f);
    }

    void showWaterInBowl() {
        // Enabling the Animator starts the water animation from the bowl's default state.
        waterInBowl.GetComponent<Animator>().enabled = true;
    }

    public void showNextBtn()
    {
        SoundManager._instance.nextButtonAppearanceSound(1);
        Animation anim = kettle.GetComponent<Animation>();
        string text = anim["StopWaterPouringKettleAnimation 1"].name;
        anim.Play(text);
        SoundManager._instance.popUpSound(1);
        nextBtn.showNextBtn();
    }
}
