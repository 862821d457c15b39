/*
 * On Awake, waits 1.5 seconds, then shows water1, enables its Animator and requests the pouring
 * sound. showKettleWater only reveals kettleWater.
 */
using UnityEngine;

public class PlayWaterAnimations : MonoBehaviour {
    public GameObject water;
    public GameObject water1;
    public GameObject kettleWater;

    void Awake() {
        // This Invoke uses the method name as a string and fires once per Awake.
        Invoke("playAnimation2", 1.5f);
    }

    void playAnimation2() {
        water1.SetActive(true); 
        water1.GetComponent<Animator>().enabled = true;
        SoundManager._instance.pouringSound(1);
    }

    public void showKettleWater() {
        kettleWater.SetActive(true);
    }
}
