/*
 * Marks while the spoon's 2D trigger overlaps any collider and, on each entry, plays a sound and
 * starts the topping pour.
 */
using UnityEngine;
using UnityEngine.UI;

public class SunshineSpoonTriggerScript : MonoBehaviour {
    public SunshineToppingSceneScript spoonScript;
    public bool isTriggerWithOtherObject;

    private void OnTriggerEnter2D(Collider2D other) {
        isTriggerWithOtherObject = true;
        SoundManager._instance.popUpSound(1f);
        spoonScript.toppingPuringAnimation();
    }

    private void OnTriggerExit2D(Collider2D other) {
        isTriggerWithOtherObject = false;
    }
}
