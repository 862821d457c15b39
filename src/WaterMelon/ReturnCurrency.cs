using UnityEngine;

namespace WaterMelon
{
	/// <summary>
	/// On the purse: takes the change, and closes once nothing more is owed.
	/// </summary>
	public class ReturnCurrency : MonoBehaviour
	{
		public void recieveceMoney (GameObject money)
		{
			LeanTween.move (money, transform.position, 0.3f).setOnComplete (() => {
				Destroy (money);
				if (CurrencyManager._instance.getReturnCash () <= 0) {
					SoundManager._instance.purseInSound (1);
					gameObject.SetActive (false);
				}
			});
		}
	}
}
