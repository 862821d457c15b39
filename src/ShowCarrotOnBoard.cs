/*
 * Reveals the carrot on the board and requests the pop-up sound when showCarrotOnBoard is called.
 */
using UnityEngine;

public class ShowCarrotOnBoard : MonoBehaviour {
    public GameObject carrot;

    public void showCarrotOnBoard() {
        carrot.SetActive(true);
        SoundManager._instance.popUpSound(1);
    }
}
