using UnityEngine;
using UnityEngine.EventSystems;

namespace WaterMelon
{
	/// <summary>
	/// Plays a sound, straightens the credit card and hands it to the credit card machine when the user clicks on it.
	/// </summary>
	public class CreditCardClick :MonoBehaviour, IPointerClickHandler {

		/// <summary>
		/// Must be assigned, since each click hands this card to it.
		/// </summary>
		public CreditCardMachine creditCardMachine;
 
	
		
		void Start () {
		
		}
		
		
		public void OnPointerClick(PointerEventData eventData) {
			
			
			SoundManager._instance.currencyNoteSound (1f);
			// Straightens the card over 0.3 s without waiting, so the hand-off starts at once.
			LeanTween.rotate (gameObject, new Vector3 (0f, 0f, 0f), 0.3f);
			creditCardMachine.moveCreditCard (gameObject);


		}

		
	}
}
