/*
 * Tracks the spoon's contact with other objects. On entry it sets isTriggerWithOtherObject,
 * requests the pop-up sound and starts ToppingSceneScript's pouring animation. On exit it clears
 * the flag.
 */
using UnityEngine;

public class SpoonTriggerScript : MonoBehaviour {
    public ToppingSceneScript spoonScript;

	public bool isTriggerWithOtherObject;

    #region ON TRIGGER
    private void OnTriggerEnter2D(Collider2D other) {
		// Any entering collider counts here, with no tag or layer check.
		isTriggerWithOtherObject = true;
        SoundManager._instance.popUpSound(1);
        spoonScript.toppingPuringAnimation();

    }
    #endregion

    #region TRIGGER EXIT
    private void OnTriggerExit2D(Collider2D other)
    {
		isTriggerWithOtherObject = false;
    }
    #endregion
}
