/*
 * Starts blending when the beater is clicked. It hides the beater's first child, plays
 * BlendingAnimation and hides the carrot slices. A coroutine then waits 0.1 seconds, requests the
 * blender sound, swaps the beater sprite, plays BlendingAnim and shows the mixture.
 */
using UnityEngine;
using System.Collections;


public class CarrotBlendingScene : MonoBehaviour
{
    public GameObject beater;
    public GameObject mixture;
    public Sprite beaterSprite;
    public GameObject[] carrotSlices; 
    
    public void beaterClicked() {
        beater.transform.GetChild(0).gameObject.SetActive(false);
        beater.GetComponent<Animation>().enabled = true;
        Animation anim = beater.GetComponent<Animation>();
        string animText = anim["BlendingAnimation"].name;
        anim.Play(animText);
        // The loop count is fixed at nine, so carrotSlices must hold at least nine entries; any
        // entries past the ninth are left as they are.
        for (int i = 0; i < 9; i++)
        {
            carrotSlices[i].SetActive(false);
        }
        StartCoroutine(startBlending());
    } 

    IEnumerator startBlending() {
        yield return new WaitForSeconds(.1f);
        SoundManager._instance.blenderSound(1);
        beater.GetComponent<UnityEngine.UI.Image>().sprite = beaterSprite;
        beater.GetComponent<Animation>().enabled = true;
        Animation anim = beater.GetComponent<Animation>();
        string animText = anim["BlendingAnim"].name;
        anim.Play(animText);
        mixture.SetActive(true);
    }
}
