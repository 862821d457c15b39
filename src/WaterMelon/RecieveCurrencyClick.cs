/*
 * Clicking a note plays the note sound and tweens it upright and onto positionObject over 0.3
 * seconds, then destroys it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace WaterMelon
{
    public class RecieveCurrencyClick : MonoBehaviour, IPointerClickHandler
	{

        public GameObject positionObject;
		void Start ()
		{
		}

		public void OnPointerClick (PointerEventData eventData)
		{
			SoundManager._instance.currencyNoteSound (1.0f);
			LeanTween.rotate (gameObject, new Vector3 (0, 0, 0), 0.3f);
			// The all-notes check waits until the move completes and the note is destroyed.
			LeanTween.move (gameObject, positionObject.transform.position, 0.3f).setOnComplete (() => {
				Destroy (gameObject);
				if (CurrencyManager._instance.isAllNotesRecieved ()) {
					CurrencyManager._instance.enbaleReturnCurrency ();
				}
			});
		}
	}
}
