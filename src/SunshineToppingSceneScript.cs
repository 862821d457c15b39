/*
 * Runs the topping step. On load it shows the chosen mould's shape. A jar click picks a topping
 * and brings up only that jar's spoon. When the spoon reaches the lolly, it shows the pour and
 * that topping on the mould, then reveals the next button. The mould comes from
 * mouldScript.selectedMouldNum, and the same selectedTopping index is used for jars, spoons,
 * pouring and topping children, so these arrays must line up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SunshineToppingSceneScript : MonoBehaviour {

    public MouldSelectionScript mouldScript;
    public NexBtnSunshineGameplay nextBtnScript;

    public GameObject[] jars;
    public GameObject[] spoons;
    public GameObject[] pouring;
    public GameObject[] toppingOnIcelolly;
    public GameObject[] mouldShapes;

    public int selectedTopping;
    private bool toppingAdded;
    private int addedToppingNumber;
    public List<GameObject> tempTopping = new List<GameObject>();

    private void Awake() {

        mouldShapes[mouldScript.selectedMouldNum].SetActive(true);
    }
    //this function called when topping jars are clicked
    public void toppingJarClicked(int flavor) {

        SoundManager._instance.buttonSound(1);
        // This is stored before the coroutine starts, because showSpoon and toppingPuringAnimation
        // both read it later.
        selectedTopping = flavor;   // selectedTopping = custom input flavor
        // to enable jar animation
        jars[flavor].transform.GetChild(0).GetComponent<Animator>().enabled = true;
        StartCoroutine(showSpoon());
    }

    // this coroutine show dip spooon on each jar

    IEnumerator showSpoon() {
        SoundManager._instance.popUpSound(1.0f);
        yield return new WaitForSeconds(0.9f);
        // Every other spoon is hidden, sent back to its home position and has its first child
        // hidden, so switching jars leaves only one spoon in play.
        for (int i = 0; i < spoons.Length; i++) {
            if (i == selectedTopping) {
                spoons[i].SetActive(true);
                spoons[i].GetComponent<Animator>().enabled = true;
            } else {
                spoons[i].GetComponent<Animator>().enabled = false;
                spoons[i].SetActive(false);
                spoons[i].GetComponent<SpoonTouchHnadler>().placeItemOnOriginalPosition();
                spoons[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        // The chosen spoon's animation runs for half a second after it appears.
        yield return new WaitForSeconds(0.5f);
        // to disable spoon animation after 0.8-0.9s
        spoons[selectedTopping].GetComponent<Animator>().enabled = false;
    }

    // this function called when topping is dipped in icelolly
    public void toppingPuringAnimation() {
        pouring[selectedTopping].SetActive(true);
        StartCoroutine(showToppingOnIcelolly());
    }

    //this function show add topping on icelolly after dip in spoon
    IEnumerator showToppingOnIcelolly() {
        yield return new WaitForSeconds(0.05f);

        // The topping holder's children are indexed by topping number, and all but the chosen one
        // are hidden, so a second pour replaces the topping instead of stacking.
        for (int i = 0; i < toppingOnIcelolly[mouldScript.selectedMouldNum].transform.childCount; i++) {
            if (i == selectedTopping) {
                toppingOnIcelolly[mouldScript.selectedMouldNum].transform.GetChild(i).gameObject.SetActive(true);
            } else {
                toppingOnIcelolly[mouldScript.selectedMouldNum].transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        nextBtnScript.showNextBtn();
    }
}
