/*
 * Records which mould the player picked and tweens the scroll list to scrollBackPosition over 0.9
 * seconds. After 0.25 seconds it shows the matching mould with a pop-up sound, and after another
 * 0.25 seconds it shows the next button.
 */
using UnityEngine;
using System.Collections;

public class MouldSelectionScript : MonoBehaviour
{
    /// <summary>
    /// MixturePouringInMouldScript reads this index later to pick its own mould object, so the two
    /// arrays must use the same order.
    /// </summary>
    public int selectedMouldNum;

    public GameObject[] selectedMould;
    public Transform scrollBackPosition;
    public GameObject scroll;
    public NexBtnSunshineGameplay nextBtn;

    /// <summary>
    /// The scroll tween and the first coroutine start together; each click starts its own chain of
    /// coroutines.
    /// </summary>
    public void mouldShapeClicked(int mouldType)
    {
        SoundManager._instance.buttonSound(1);
        selectedMouldNum = mouldType;
        LeanTween.move(scroll, scrollBackPosition.transform.position, .9f);
        StartCoroutine(showSelectedMould());
    }

    IEnumerator showSelectedMould()
    {
        yield return new WaitForSeconds(.25f);
        selectedMould[selectedMouldNum].SetActive(true);
        SoundManager._instance.popUpSound(1);
        StartCoroutine(showNext());
    }

    IEnumerator showNext()
    {
        yield return new WaitForSeconds(0.25f);
        nextBtn.showNextBtn();
        SoundManager._instance.nextButtonAppearanceSound(1);
    }

}
