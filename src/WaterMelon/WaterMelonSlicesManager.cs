/*
 * Hands out chop positions to watermelon slices in order and switches each slice's BoxCollider2D
 * and first child on or off as a group. Once the last position is given out, it waits two seconds
 * and enables GameManager's next button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace WaterMelon
{
	public class WaterMelonSlicesManager : MonoBehaviour
	{

		[Header ("Managers")]
		public GameManager gameManager;

		[Header ("Scripts")]
		public WaterMelonSlices[] waterMelonSlices;

		[Header ("Transforms")]
		public Transform[] chopSlicePositions;

		public int chopPsoitionIndex = 0;

		public Transform returnChopSlicePosition ()
		{
			// The index is read before the bound check, so callers may take at most
			// chopSlicePositions.Length positions. With three positions, calls return 0, 1 and 2,
			// and the third call starts enableNextButton.
			Transform objectToReturn = chopSlicePositions [chopPsoitionIndex];
			if (chopPsoitionIndex < chopSlicePositions.Length) {
				chopPsoitionIndex++;
			}

			if (chopPsoitionIndex == chopSlicePositions.Length) {
				StartCoroutine (enableNextButton ());
			}
			return objectToReturn;
		}

		private IEnumerator enableNextButton ()
		{
			yield return new WaitForSeconds (2);
			gameManager.timeForChangeScene = 2;
			gameManager.enableNextButton ();
		}

		public void offAllTriggersOfSlices ()
		{
			for (int i = 0; i < waterMelonSlices.Length; i++) {
				waterMelonSlices [i].GetComponent<BoxCollider2D> ().enabled = false;
				waterMelonSlices [i].transform.GetChild (0).gameObject.SetActive (false);
			}
		}



		public void enableBoxColliderofSlices ()
		{
			for (int i = 0; i < waterMelonSlices.Length; i++) {
				waterMelonSlices [i].GetComponent<BoxCollider2D> ().enabled = true;
				waterMelonSlices [i].transform.GetChild (0).gameObject.SetActive (true);
			}
		}

		public void onTriggersWhichNeedToOn ()
		{
			for (int i = 0; i < waterMelonSlices.Length; i++) {
				// Only slices whose isTrigger is false are switched back on; the rest stay off.
				if (waterMelonSlices [i].isTrigger == false) {
					waterMelonSlices [i].transform.GetChild (0).gameObject.SetActive (true);
					waterMelonSlices [i].GetComponent<BoxCollider2D> ().enabled = true;
				}
			}
		}
		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}
	}
}
