/*
 * Shows the linked next button 1.5 seconds after showNextBtn is called, via a coroutine delay.
 */
using UnityEngine;
using System.Collections;

public class WaterFillingNextBtn : MonoBehaviour {
	public NexBtnSunshineGameplay nextBtn;
	public WaterFillingNextBtn () {

	}

	public void showNextBtn() {
		StartCoroutine (showBtnNow ());
	}

	IEnumerator showBtnNow () {
		// WaitForSeconds uses scaled time, so a zero timeScale stalls this wait.
		yield return new WaitForSeconds (1.5f);
		nextBtn.showNextBtn ();
	}
}
