using UnityEngine;

public class ShowPinkJar : MonoBehaviour 
{
	// Jar of strawberry ice cream to appear on screen.
	public GameObject strawberryJar;

	// Show it when the button is clicked.
	public void showPinkJar()
	{
		SoundManager._instance.popUpSound(1f);

		// Clicking again while the jar is visible still replays the sound.
		strawberryJar.SetActive (true);
	}
}
