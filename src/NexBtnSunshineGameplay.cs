/*
 * Steps the gameplay through its scenes using one next button. The object's tag holds the current
 * step. Each click hides the button, turns off scenes[n], turns on scenes[n+1] and writes the next
 * step's tag, from "Cutting" through "Topping". Other scripts call showNextBtn when a step is
 * finished. SprinkleSceneScript sets the tag to "Cashier", whose branch switches objects on and
 * off, moves and shrinks items into place, and hands over to GameManager.
 */
using UnityEngine;

public class NexBtnSunshineGameplay : MonoBehaviour {
    public SunshineFreezerSceneScript freezerScript;
    
    /// <summary>
    /// nextBtnClicked indexes this array from 1 through 12; element 0 is never touched here.
    /// </summary>
    public GameObject[] scenes;
    public GameObject nextBtn;
    public GameObject knife;
    public GameObject[] thingToOn;
    public GameObject[] thingsToOff;
    /// <summary>
    /// These items are paired by index with thingsPlace, which must be at least as long.
    /// </summary>
    public GameObject[] thingsToMoveNScale;
    public GameObject[] thingsPlace;
    public WaterMelon.GameManager gameManager;
    
    public void showNextBtn() {
        nextBtn.SetActive(true);
    }

    public void hideNextBtn()
    {
        nextBtn.SetActive(false);
    }

	/// <summary>
	/// Unity throws if a tag that is not defined in the project is assigned, so every tag written
	/// below must exist in the tag list.
	/// </summary>
	public void nextBtnClicked(){
        SoundManager._instance.buttonSound(1);
        // Each branch matches only the tag the previous branch wrote, so one click advances
        // exactly one scene. Example: "Tap" swaps scene 3 for scene 4 and becomes "Boiling".
        if (gameObject.tag == "Cutting")
        {

            hideNextBtn();
            // The knife is hidden here because it is not inside a scene object that gets switched
            // off.
            knife.SetActive(false);
            scenes[1].gameObject.SetActive(false);
            scenes[2].gameObject.SetActive(true);
            gameObject.tag = "Slices";
        }
        else if (gameObject.tag == "Slices")
        {
            hideNextBtn();
            scenes[2].gameObject.SetActive(false);
            scenes[3].gameObject.SetActive(true);
            gameObject.tag = "Tap";
        }
        else if (gameObject.tag == "Tap")
        {
            hideNextBtn();
            scenes[3].gameObject.SetActive(false);
            scenes[4].gameObject.SetActive(true);
            gameObject.tag = "Boiling";
        }
        else if (gameObject.tag == "Boiling")
        {
            hideNextBtn();
            scenes[4].gameObject.SetActive(false);
            scenes[5].gameObject.SetActive(true);
            gameObject.tag = "BoiledPouring";
        }
        else if (gameObject.tag == "BoiledPouring")
        {
            hideNextBtn();
            scenes[5].gameObject.SetActive(false);
            scenes[6].gameObject.SetActive(true);
            gameObject.tag = "ShowBeater";
        }
        else if (gameObject.tag == "ShowBeater")
        {
            hideNextBtn();
            scenes[6].gameObject.SetActive(false);
            scenes[7].gameObject.SetActive(true);
            gameObject.tag = "Blending";
        }
        else if (gameObject.tag == "Blending")
        {
            hideNextBtn();
            scenes[7].gameObject.SetActive(false);
            scenes[8].gameObject.SetActive(true);
            gameObject.tag = "SelectMould";
        }
        else if (gameObject.tag == "SelectMould")
        {
            hideNextBtn();
            scenes[8].gameObject.SetActive(false);
            scenes[9].gameObject.SetActive(true);
            gameObject.tag = "Pouring";
        }
        else if (gameObject.tag == "Pouring")
        {
            hideNextBtn();
            scenes[9].gameObject.SetActive(false);
            scenes[10].gameObject.SetActive(true);
            // The freezer contents are set up right after scene 10 is activated.
            freezerScript.showIceLollyInFreezer();
            gameObject.tag = "Freezer";
        }
        else if (gameObject.tag == "Freezer")
        {
            hideNextBtn();
            scenes[10].gameObject.SetActive(false);
            scenes[11].gameObject.SetActive(true);
            gameObject.tag = "Topping";
        }
        else if (gameObject.tag == "Topping")
        {
            // "Topping" keeps its tag, so another click repeats this swap until
            // SprinkleSceneScript changes the tag to "Cashier".
            hideNextBtn();
            scenes[11].gameObject.SetActive(false);
            scenes[12].gameObject.SetActive(true);
        }
        else if (gameObject.tag == "Cashier")
        {
            hideNextBtn();
            for (int i = 0; i < thingToOn.Length; i++)
            {
                thingToOn[i].SetActive(true);
            }
            for (int i = 0; i < thingsToOff.Length; i++)
            {
                thingsToOff[i].SetActive(false);
            }
            for (int i = 0; i < thingsToMoveNScale.Length; i++)
            {
                // The scale and move tweens run together for 0.3 seconds, shrinking each item to
                // 0.68 while it travels to thingsPlace[i].
                LeanTween.scale(thingsToMoveNScale[i], new Vector3(0.68f, 0.68f, 0.68f), .3f);
                LeanTween.move(thingsToMoveNScale[i], thingsPlace[i].transform.position, .3f);
            }
            // This call is made right away, while the tweens above are still running.
            gameManager.enableCashierFromOtherModule();
        }
    }
    
}
