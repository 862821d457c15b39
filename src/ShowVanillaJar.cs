using UnityEngine;

public class ShowVanillaJar : MonoBehaviour 
{
	// Jar of Vanilla ice cream to appear on screen.
	public GameObject vanillaJar;

	// Show it when the button is clicked.
	public void showVanillaJar()
	{
		SoundManager._instance.popUpSound(1f);


		// Re-activating an active jar changes nothing; the pop-up sound still plays.
		vanillaJar.SetActive (true);
	}
}
