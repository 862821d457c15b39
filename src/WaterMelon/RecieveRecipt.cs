using UnityEngine;

namespace WaterMelon
{
	/// <summary>
	/// On the purse: takes the receipt of a card payment and closes.
	/// </summary>
	public class RecieveRecipt : MonoBehaviour
	{
		public void recieveceRecipt (GameObject recipt)
		{
			LeanTween.move (recipt, transform.position, 0.3f).setOnComplete (() => {
				Destroy (recipt);
				SoundManager._instance.purseInSound (1);
				gameObject.SetActive (false);
			});
		}
	}
}
