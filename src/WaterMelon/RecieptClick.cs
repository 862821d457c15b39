/*
 * Clicking this receipt plays the button sound and hands the receipt object to the RecieveRecipt
 * component on the currency manager's purse, which decides what happens next.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace WaterMelon
{
    public class RecieptClick : MonoBehaviour, IPointerClickHandler
	{
		public CurrencyManager currencyManager;
        public GameObject positionObject;
		// Use this for initialization
		void Start () {
        }
		
        public void OnPointerClick(PointerEventData eventData)
        {
            SoundManager._instance.buttonSound(1.0f); 
            currencyManager.purse.GetComponent<RecieveRecipt>().recieveceRecipt(this.gameObject);
        }
    }
}
