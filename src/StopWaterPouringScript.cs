/*
 * Stops the pour: hides the kettle's second child, stops SoundManager's soundSource and plays
 * StopWaterPouringKettleAnimation 1, undoing the visible parts of kettleClicked.
 */
using UnityEngine;

public class StopWaterPouringScript : MonoBehaviour {
    public GameObject kettle;

	public void stopWaterPouring(){ 
        kettle.transform.GetChild(1).gameObject.SetActive(false);
        SoundManager._instance.soundSource.Stop();
        Animation anim = kettle.GetComponent<Animation>(); 
        string animText = anim["StopWaterPouringKettleAnimation 1"].name;
        anim.Play(animText);
        
    }
}
