using UnityEngine;

public class SunshineFreezerSceneScript : MonoBehaviour {

    public MouldSelectionScript mouldScript;
    public GameObject handPos;
    public GameObject[] iceLollyShapes;

    // this function is called when player bring back the selected icelolly after adding toppings
    public void showIceLollyInFreezer() {
        SoundManager._instance.popUpSound(1.0f);
        Tutorial.instance.MoveHandOnPositionAndClick(handPos);
        // selectedMouldNum indexes iceLollyShapes directly, so this array must follow the mould
        // order and have an entry for every mould.
        iceLollyShapes[mouldScript.selectedMouldNum].SetActive(true); // show selected icelolly mould
    }
}
