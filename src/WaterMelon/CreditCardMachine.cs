using UnityEngine;

namespace WaterMelon
{
	/// <summary>
	/// Takes the customer's card, swipes it and prints the receipt.
	/// </summary>
	public class CreditCardMachine : MonoBehaviour
	{
		public GameObject cardPosition;
		public GameObject recipt;

		public void moveCreditCard (GameObject creditCard)
		{
			LeanTween.move (creditCard, cardPosition.transform.position, 0.3f).setOnComplete (() => {
				SoundManager._instance.creditCardswipSound (1);
				recipt.SetActive (true);
				SoundManager._instance.reciptOutSound (1);
			});
		}
	}
}
