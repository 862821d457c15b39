/*
 * Shows the final truck at once, then after a pop-up sound and 0.4 seconds reveals the character
 * and hides the old truck.
 */
using UnityEngine;
using System.Collections;

public class ShowAnimatedTruck : MonoBehaviour {

	public GameObject truckToHide;
	public GameObject truckToShow;
	public GameObject character;


	public void showFinalTruck()
	{
		
		truckToShow.SetActive (true);
		StartCoroutine(showCharacter());
	}


	IEnumerator showCharacter()
	{
		SoundManager._instance.popUpSound (1);
		yield return new WaitForSeconds (0.4f);

		character.SetActive (true);



		// Hiding the old truck last keeps a truck visible throughout the delay.
		truckToHide.SetActive (false);

	}
}
