/*
 * Each time this object is enabled, it shows the mould the player picked in MouldSelectionScript.
 * After one second it hides the mould's image, shows and plays the MouldCoverAnimation cover on
 * its first child, and requests the pop-up sound. After another second it shows the jug with a
 * second pop-up sound.
 */
using UnityEngine;
using System.Collections;

public class MixturePouringInMouldScript : MonoBehaviour {
    public MouldSelectionScript mouldScript;
    public GameObject[] selectedMould;
    public GameObject jug;
    
    /// <summary>
    /// OnEnable is used rather than Start, so the sequence reruns whenever the object is re-enabled
    /// and reads the selection current at that moment.
    /// </summary>
    void OnEnable () {
        showMouldOnTable();
	}

    void showMouldOnTable()
    {
        // selectedMouldNum must be a valid index into this array, which is separate from
        // MouldSelectionScript's own selectedMould array.
        selectedMould[mouldScript.selectedMouldNum].SetActive(true);
        StartCoroutine(removeMouldCover());
    }

    IEnumerator removeMouldCover() {
        yield return new WaitForSeconds(1);
        selectedMould[mouldScript.selectedMouldNum].GetComponent<UnityEngine.UI.Image>().enabled = false;
        selectedMould[mouldScript.selectedMouldNum].transform.GetChild(0).gameObject.SetActive(true);
        Animation anim = selectedMould[mouldScript.selectedMouldNum].transform.GetChild(0).GetComponent<Animation>();
        string animText = anim["MouldCoverAnimation"].name;
        anim.Play(animText);
        SoundManager._instance.popUpSound(1);
        StartCoroutine(showJug());
    }

    IEnumerator showJug() {
        yield return new WaitForSeconds(1);
        jug.SetActive(true);
        SoundManager._instance.popUpSound(1);
    }
}
