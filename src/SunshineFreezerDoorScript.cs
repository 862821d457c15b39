using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Freezer step: opening the door shows power on, and power on starts the progress bar. Power off
/// finishes the step only once the bar's tick is showing; otherwise it resets to power on.
/// </summary>
public class SunshineFreezerDoorScript : MonoBehaviour {
    //Refrences
    public SunshineFreezerSceneScript freezerScript;
    public MouldSelectionScript mouldScript;
    public ShowTickOnBar tickScript;
    public NexBtnSunshineGameplay nextBtnScript;
    //Gameobjects 
    public GameObject door;
    public GameObject progressBarShadow;
    public GameObject progressBar;
    public GameObject tick;
    public GameObject powerOffBtn;
    public GameObject powerOnBtn;
    public GameObject doorBtnObj;
    public GameObject handTutorial;


    // on door clicked this function is called when player click on door button
    public void doorClicked() {
        //play sound
        handTutorial.SetActive(false);
        SoundManager._instance.buttonSound(1.0f);
        Animation anim = door.GetComponent<Animation>();
        string animName = anim["FreezerDoorAnimation"].name; // get animation name
        anim.Play(animName);    // play animation

        // Invoke finds the method by its name string, so renaming showPowerBtn means changing this
        // string too. The button appears 0.3s after the door animation starts.
        Invoke("showPowerBtn", 0.3f);
        //hide and disable button
        doorBtnObj.SetActive(false);
        doorBtnObj.GetComponent<Button>().enabled = false;
    }
    //this function show power on button when open the door is completed
    private void showPowerBtn() {
        powerOnBtn.SetActive(true);
    }
    public void powerOnClicked() {
        //play sound
        SoundManager._instance.buttonSound(1.0f);
        Debug.Log("Power Button is working");
        powerOnBtn.SetActive(false);
        powerOffBtn.SetActive(true);
        //activate progress bar
        // players need to click power off button after complete progress bar
        progressBarShadow.SetActive(true);
        progressBar.SetActive(true);
    }
    public void powerOffClicked() {
        //play sound
        SoundManager._instance.buttonSound(1.0f);
        // Pressing power off before the bar completes hides the bar and brings back power on, so
        // the player has to run the whole bar again.
        if (tickScript.isTickShowed) {  // is tick showed i.e progress bar is completed
            powerOffBtn.SetActive(false);
            Animation anim = door.GetComponent<Animation>();
            string animName = anim["FreezerDoorOpenAnimation"].name;    // play animation
            anim.Play(animName);

            // The lolly comes out 1s after the door-open animation starts. The call is name-based,
            // like the one above.
            Invoke("iceLollyOutAnimation", 1f);
        } else {
            // if progressbar is not complete
            powerOffBtn.SetActive(false);
            powerOnBtn.SetActive(true);
            //disable progress bar again 
            progressBarShadow.SetActive(false);
            progressBar.SetActive(false);
        }
    }
    private void iceLollyOutAnimation() {
        // to show icelolly on front of the door
        freezerScript.iceLollyShapes[mouldScript.selectedMouldNum].GetComponent<Canvas>().overrideSorting = true;
        freezerScript.iceLollyShapes[mouldScript.selectedMouldNum].GetComponent<Canvas>().sortingOrder = 1;

        Animation anim = freezerScript.iceLollyShapes[mouldScript.selectedMouldNum].GetComponent<Animation>();
        string animName = anim["IceLollyInFreezerAnimation"].name;
        anim.Play(animName);

        //play sound
        SoundManager._instance.popUpSound(1.0f);
        //this function is called when after power off click

        powerOnBtn.SetActive(false);
        // The Button component is disabled as well as the object being hidden, so power on cannot
        // be pressed again.
        powerOnBtn.GetComponent<Button>().enabled = false;

        nextBtnScript.showNextBtn();

    }

}
