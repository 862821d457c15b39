using System.Collections.Generic;
using UnityEngine;

public class SunshineSprinkleSceneScript : MonoBehaviour {
    public NexBtnSunshineGameplay nextBtnScript;
    public SunshineToppingSceneScript toppingScript;
    public MouldSelectionScript mouldScript;
    public GameObject[] moulds;
    public GameObject[] toppingOnIcelolly;
    public GameObject[] sprinkles;
    public List<GameObject> sprinkesToAdd = new List<GameObject>();
    public GameObject helpText;
    public bool isEnabled;

    private void Awake() {
        // to show selected mould
        moulds[mouldScript.selectedMouldNum].SetActive(true);
        toppingOnIcelolly[mouldScript.selectedMouldNum].transform.
            GetChild(toppingScript.selectedTopping).gameObject.SetActive(true);
    }

    // on sprinkle button clicked function
    public void sprinkleBtnClicked(int sprNum) {
        SoundManager._instance.buttonSound(1);
        // isEnabled is shared by all buttons. Only the very first click shows a premade sprinkle;
        // every later click clones, even for a sprinkle number not clicked before.
        if (!isEnabled) {
            isEnabled = true;   // to show help text 
            // show premade sprinkles on mould
            sprinkles[sprNum].SetActive(true);
            helpText.SetActive(true);
        } else {
            // if the clicked button in use then it will duplicate the gameobject 
            GameObject sprinkleClone = Instantiate(sprinkles[sprNum], sprinkles[sprNum].transform.position, Quaternion.identity);
            // SetParent keeps world scale by default, so the clone's local scale is reset to 1
            // afterwards.
            sprinkleClone.transform.SetParent(sprinkles[sprNum].GetComponent<SunshineMoveSprinkleScript>().parent.transform);
            sprinkleClone.transform.localScale = Vector3.one;    // set local scale to 1
            sprinkleClone.SetActive(true);
            sprinkesToAdd.Add(sprinkleClone);    // add clone in list
        }

        // This sets the Unity tag of the next button's GameObject. The tag must exist in the
        // project's tag list, or Unity throws.
        nextBtnScript.tag = "Cashier";
        nextBtnScript.showNextBtn();
    }

}
