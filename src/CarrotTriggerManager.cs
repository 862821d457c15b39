/*
 * Moves through the carrot's cut points in order. Each finished cut turns off the current
 * trigger's marker child and collider, advances the index, and turns on the next trigger's
 * collider and marker. This keeps only one cut point active at a time, and the next button appears
 * when the index reaches 7.
 */
using UnityEngine;

public class CarrotTriggerManager : MonoBehaviour {

    public CarrotTriggerScript[] carrotTriggerScript;
    /// <summary>
    /// This is the index of the cut point that is currently live; it starts at its inspector value.
    /// </summary>
    public int carrotUnderSliced;
    public NexBtnSunshineGameplay nextBtn;

    public void carrotSlicedEnableCollider()
    {
        // Trace with nine triggers. The cut at index 6 moves the index to 7, enables trigger 7 and
        // shows the next button. The cut at index 7 moves the index to 8. Trigger 8 is never
        // enabled by this method, because 8 < 8 is false.
        if (carrotTriggerScript.Length - 1 > carrotUnderSliced)
        {
            carrotTriggerScript[carrotUnderSliced].transform.GetChild(0).gameObject.SetActive(false);
            carrotTriggerScript[carrotUnderSliced].GetComponent<BoxCollider2D>().enabled = false;
            carrotUnderSliced++;
            if (carrotUnderSliced < carrotTriggerScript.Length - 1)
            {
                carrotTriggerScript[carrotUnderSliced].GetComponent<BoxCollider2D>().enabled = true;
                carrotTriggerScript[carrotUnderSliced].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        if(carrotUnderSliced == 7)
        {
            nextBtn.showNextBtn();
        }
    }
}
