using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToppingSceneScript : MonoBehaviour {
    public SyrupBottlesManager syrupBottleScript;
    public NexBtnSunshineGameplay nextBtnScript;
    public FruitsManager fruitScript;
    public GameObject[] jars;
    public GameObject[] spoons;
    public GameObject[] pouring;
    public GameObject[] toppingOnIcelolly;
    public GameObject[] syrupFlavors, fruitChunks;
    public int selectedTopping;

    private bool toppingAdded;
    private int addedToppingNumber;
    public List<GameObject> tempTopping = new List<GameObject>();


    /// <summary>
    /// selectedSyrup and selectedFruit must already be valid indexes into syrupFlavors and
    /// fruitChunks when this wakes.
    /// </summary>
    private void Awake() {
        // show what user selecte in syrup and fruit scene as a flavor
        syrupFlavors[syrupBottleScript.selectedSyrup].SetActive(true);
        fruitChunks[fruitScript.selectedFruit].SetActive(true);
    }

    //this function called when topping jars are clicked
    public void toppingJarClicked(int flavor) {

        SoundManager._instance.buttonSound(1);
        selectedTopping = flavor;   // selectedTopping = custom input flavor
        // to enable jar animation
        jars[flavor].transform.GetChild(0).GetComponent<Animator>().enabled = true;
        StartCoroutine(showSpoon());
    }

    // this coroutine show dip spoon on each jar

    IEnumerator showSpoon() {
        SoundManager._instance.popUpSound(1.0f);
        yield return new WaitForSeconds(0.9f);
        // Unlike the Sunshine version, other spoons are not hidden here, so a spoon picked earlier
        // stays visible.
        spoons[selectedTopping].SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // to disable spoon animation after 0.8-0.9s
        spoons[selectedTopping].GetComponent<Animator>().enabled = false;
    }

    // this function called when topping is dipped in icelolly
    public void toppingPuringAnimation() {
        SoundManager._instance.popUpSound(1.0f);
        pouring[selectedTopping].SetActive(true);

        // if topping added before so remove that topping and add new
        if (toppingAdded) {
            GameObject previousTopping = tempTopping[0];
            tempTopping.RemoveAt(addedToppingNumber);
            previousTopping.SetActive(false);
        }

        StartCoroutine(showToppingOnIcelolly());
    }

    //this function show add topping on icelolly after dip in spoon
    IEnumerator showToppingOnIcelolly() {
        SoundManager._instance.popUpSound(1.0f);
        yield return new WaitForSeconds(0.1f);

        toppingOnIcelolly[selectedTopping].SetActive(true);
        toppingAdded = true;
        // Each pour removes the earlier entry before this add, so the list holds one topping at a
        // time.
        tempTopping.Add(toppingOnIcelolly[selectedTopping]);
        nextBtnScript.showNextBtn();
    }
}
