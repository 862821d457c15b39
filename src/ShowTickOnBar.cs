/*
 * Shows a tick and power-off button on the water bar and can loop a freezer sound.
 */
using UnityEngine;
using System.Collections;

public class ShowTickOnBar : MonoBehaviour
{
	public GameObject tick, powerOffBtn, powerOnBtn;
	public bool isTickShowed;

	// Show tick on water bar.
	public void showTick()
	{
		SoundManager._instance.ticketOutSound (1f);
		tick.SetActive (true);
		powerOffBtn.SetActive (true);

		isTickShowed = true;
	}

	public void playSound()
	{
		StartCoroutine (playSoundOfBowl ());
	}

	IEnumerator playSoundOfBowl()
	{

		int counter = 0;
		while (true) {

			yield return new WaitForSeconds (0.35f);

			SoundManager._instance.freezerSound (1f);

			counter++;

			// Stops after 21 sounds, 0.35 s apart, about 7.35 seconds in total.
			if (counter == 21) {
				break;
			}
		}
	}
}
