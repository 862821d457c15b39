using UnityEngine;

namespace WaterMelon
{
	/// <summary>
	/// A slice of watermelon: the knife cuts it, and it moves to the next chopping spot.
	/// </summary>
	public class WaterMelonSlices : MonoBehaviour
	{
		public WaterMelonSlicesManager waterMelonSlicesManager;
		public bool isTrigger;

		private void OnTriggerEnter2D (Collider2D other)
		{
			isTrigger = true;
			SoundManager._instance.knifeCuttinSound (1);
			// No other slice can be cut while this one moves.
			waterMelonSlicesManager.offAllTriggersOfSlices ();
			LeanTween.move (gameObject, waterMelonSlicesManager.returnChopSlicePosition ().position, 0.3f).setOnComplete (() => {
				waterMelonSlicesManager.onTriggersWhichNeedToOn ();
			});
		}
	}
}
