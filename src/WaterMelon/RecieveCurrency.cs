/*
 * Checks money handed to it against this object's own CurrencyValue and, on a match, consumes it
 * and may unlock the return step.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;

namespace WaterMelon
{
	public class RecieveCurrency : MonoBehaviour
	{

		// Use this for initialization
		void Start ()
		{
		}

		public void recieveceMoney (GameObject money)
		{

			// Values are compared exactly; a mismatch does nothing, leaving the money object in
			// place.
			if (money.GetComponent<CurrencyValue> ().currencyValue == transform.GetComponent<CurrencyValue> ().currencyValue) {
                SoundManager._instance.currencyNoteSound(1.0f);
                Destroy (money);
				if (CurrencyManager._instance.isAllNotesRecieved ()) {
					CurrencyManager._instance.enbaleReturnCurrency ();
				}
			}
		}

		// Update is called once per frame
		void Update ()
		{
		}
	}
}
