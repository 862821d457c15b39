/*
 * Clicking a note pays it toward the change still owed, then resets its scale and tint and hands
 * it to the purse's ReturnCurrency.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace WaterMelon
{
    public class ReturnCurrencyClick : MonoBehaviour, IPointerClickHandler
    {
		[Header("Managers")]
		public CurrencyManager currencyManager;
		public GameObject positionObject;
		public double temp1,temp2;
		// Use this for initialization
		void Start ()
		{
		}

		public void OnPointerClick (PointerEventData eventData)
		{
			temp1 = transform.GetComponent<CurrencyValue> ().currencyValue;
			temp2 = CurrencyManager._instance.getReturnCash ();
			Debug.Log (temp2);
			// Equal amounts are accepted; e.g. 50 owed and a 20 note passes 30 to
			// returnCashUpdate, while a 100 note is refused.
			if (temp2 >= temp1) {
				CurrencyManager._instance.returnCashUpdate (temp2 - temp1);
				transform.localScale = Vector3.one;
				SoundManager._instance.pickItemsSound (1.0f);
				GetComponent<Image> ().color = new Color (1.0f, 1.0f, 1.0f);
				currencyManager.purse.GetComponent<ReturnCurrency> ().recieveceMoney (this.gameObject);
			}
		}
	}
}
