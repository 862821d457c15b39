using UnityEngine;

namespace WaterMelon
{
	/// <summary>
	/// Shows the module's next button, or the cashier when another module hands its lolly over.
	/// </summary>
	public class GameManager : MonoBehaviour
	{
		public GameObject nextButton;
		public GameObject cashier;
		public float timeForChangeScene;

		public void enableNextButton ()
		{
			SoundManager._instance.nextButtonAppearanceSound (1);
			nextButton.SetActive (true);
		}

		public void enableCashierFromOtherModule ()
		{
			SoundManager._instance.purseOutSound (1);
			cashier.SetActive (true);
		}
	}
}
