using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Syrup step: a bottle click slides the scroll away, the chosen bottle appears on the table and
/// the mould cover swaps. A second click on that bottle pours.
/// </summary>
public class SyrupBottlesManager : MonoBehaviour {

    public GameObject[] syrupBottles, syrupBottleOnTable, filledSyrup;
    public GameObject bottlesInScroll, mouldCover, mouldStick, mouldNewCover;
    public Transform scrollNewPosition, scrollOldPosition;

    public int selectedSyrup;

    private void Start() {
    }

    // this function called when a syrup bottle is clicked
    public void syrupBottleClicked(int syrupNo) {
        // Play sound
        SoundManager._instance.buttonSound(1);

        selectedSyrup = syrupNo;
        // Pulse: up to 1.1x in 0.1s, then back to 1 in 0.3s, 0.4s in all.
        LeanTween.scale(syrupBottles[syrupNo], new Vector3(1.1f, 1.1f, 1.1f), 0.1f).setOnComplete(() => {
            LeanTween.scale(syrupBottles[syrupNo], Vector3.one, 0.3f);
        });
        // to hode scroll with animation
        StartCoroutine(hideBottlesScrollAnimation());
    }

    // this coroutine hide scroll for selecting syrup bottle
    IEnumerator hideBottlesScrollAnimation() {
        // The scroll starts moving 0.2s after the click, while the pulse is still running, and
        // arrives 0.8s after the click.
        yield return new WaitForSeconds(0.2f);

        SoundManager._instance.popUpSound(1.0f);
        // This moves this script's own GameObject, so the script must sit on the bottle scroll.
        // The table bottle appears only once the move completes.
        LeanTween.move(gameObject, scrollNewPosition.transform.position, 0.6f).setOnComplete(() => {
            syrupBottleOnTable[selectedSyrup].SetActive(true);
            Animation anim = syrupBottleOnTable[selectedSyrup].GetComponent<Animation>();
            string animName = anim["SelectedSyrupAnimation"].name;
            anim.Play(animName);

            StartCoroutine(playMouldCoverAnimation());
        });
    }


    //This coroutine play cap straw animation on mould
    IEnumerator playMouldCoverAnimation() {
        // The cover swaps 0.7s after the table bottle appears, about 1.5s after the click.
        yield return new WaitForSeconds(0.7f);
        SoundManager._instance.popUpSound(1.0f);
        mouldCover.SetActive(false);
        mouldStick.SetActive(false);
        mouldNewCover.SetActive(true);
        mouldNewCover.GetComponent<Animator>().enabled = true;
    }

    // this function play tilt bottle animation after clicking on bottle
    public void selectedSyrupClicked() {
        // tilt bottle and pour syrup
        SoundManager._instance.buttonSound(1.0f);
        // Child 0 of the table bottle is hidden once pouring starts; child 1 holds the stream
        // Animator.
        syrupBottleOnTable[selectedSyrup].transform.GetChild(0).gameObject.SetActive(false);
        // Syrup Pouring Sound
        SoundManager._instance.pouringSound(1.0f);
        Animation anim = syrupBottleOnTable[selectedSyrup].GetComponent<Animation>();
        string animName = anim["TiltBottleAnimation"].name;
        anim.Play(animName);
        SoundManager._instance.popUpSound(1.0f);
        syrupBottleOnTable[selectedSyrup].transform.GetChild(1).gameObject.GetComponent<Animator>().enabled = true;
        filledSyrup[selectedSyrup].GetComponent<Animation>().Play();
    }

    // this function called from animation event
    public void stopPouring() {
        // send bottle back
        SoundManager._instance.soundSource.Stop();
        syrupBottleOnTable[selectedSyrup].transform.GetChild(1).gameObject.SetActive(false);
        syrupBottleOnTable[selectedSyrup].transform.GetChild(1).gameObject.GetComponent<Animator>().enabled = false;
        Animation anim = syrupBottleOnTable[selectedSyrup].GetComponent<Animation>();
        string animName = anim["SendBackBottleAnimation"].name;
        anim.Play(animName);
    }

}
