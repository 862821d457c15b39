/*
 * Builds the decorated ice lolly. On Awake it shows the syrup, fruit chunks and topping chosen in
 * earlier steps, picked by index. Each sprinkle button press shows a sprinkle: the first press
 * activates the template, and later presses clone it into the template's parent. Every press
 * switches the next button to the cashier step and shows it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SprinkleSceneScript : MonoBehaviour
{
    public SyrupBottlesManager syrupBottleScript;
    public NexBtnSunshineGameplay nextBtnScript;
    public ToppingSceneScript toppingScript;
    public FruitsManager fruitScript;

    public GameObject[] toppingOnIcelolly;
    public GameObject[] syrupFlavors;
    public GameObject[] fruitChunks;
    public GameObject[] sprinkles;

    /// <summary>
    /// This list holds only the clones; the first template that gets activated is not added to it.
    /// </summary>
    public List<GameObject> sprinkesToAdd = new List<GameObject>(); // List of ChildObjects
    public bool isEnabled;

    void Awake()
    {
        // The three managers must have set their selections before this Awake runs, and each index
        // must fit its array here.
        syrupFlavors[syrupBottleScript.selectedSyrup].SetActive(true);
        fruitChunks[fruitScript.selectedFruit].SetActive(true);
        toppingOnIcelolly[toppingScript.selectedTopping].SetActive(true);
    }

    public void sprinkleBtnClicked(int sprNum)
    {
        SoundManager._instance.popUpSound(1);
        // The first press of any type activates that type's template; later presses clone whatever
        // type is pressed. Example: pressing 2 and then 0 shows template 2 and adds a clone of
        // template 0.
        if (!isEnabled)
        {
            isEnabled = true;
            sprinkles[sprNum].SetActive(true);
        }
        else
        {
            var sprinkleClone = Instantiate(sprinkles[sprNum], sprinkles[sprNum].transform.position, Quaternion.identity); // Instantiate sprinkle object
            // The clone is placed under the template's SunshineMoveSprinkleScript.parent with its scale
            // reset to one, so it matches the template.
            sprinkleClone.transform.SetParent(sprinkles[sprNum].GetComponent<SunshineMoveSprinkleScript>().parent.transform); // Parent Object
            sprinkleClone.transform.localScale = Vector3.one;    // Reset Scale
            sprinkleClone.SetActive(true);

            sprinkesToAdd.Add(sprinkleClone);    // Add sprinkle Object
        }
        // Setting the tag to "Cashier" routes the next click to that branch of nextBtnClicked.
        nextBtnScript.tag = "Cashier";
        nextBtnScript.showNextBtn();
    }
}
