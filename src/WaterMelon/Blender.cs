/*
 * Runs a blender step. The blender tweens into place, and a tap sets the scoops jittering while
 * they fade out and imagesToChange fades in. Next a splash fill rises while the contents sprite
 * flickers. When blending ends it starts an endless loop that throws splash sprites and enables
 * GameManager's next button. clickedOnNextButton stops that loop and clears the splashes. The time
 * field sets the length of both phases and must be above zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;




namespace WaterMelon
{
	public class Blender:MonoBehaviour
	{
		[Header ("Managers")]
		public GameManager gameManager;

		[Header ("GameObjects")]
		public GameObject button;
		public GameObject parentOfScoop;
		public GameObject[] splash;
		public GameObject splashParent;
		public Transform[] positions;
		public Transform[] splashPsoitions;
		public Transform blenderOriginalPosition;

		[Header ("Sprites")]
		public Sprite[] images;
		public Sprite  splashImage;

		public Image imagesToChange;
		public Image splashImag;

		public Animation blenderAnimation;

		[Header ("Coroutine")]
		public Coroutine splashCoroutine;

		[Header ("Other Variables")]
		public float time = 0;

		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}

		public void moveBlenderOnPosition ()
		{
			// Moves the blender's grandparent object, not this one, over 1 second; the button is
			// enabled only once it arrives.
			LeanTween.move (this.transform.parent.parent.gameObject, blenderOriginalPosition.position, 1f).setOnComplete (delegate() {
				button.GetComponent<Button> ().enabled = true;
				Tutorial.instance.MoveHandOnPositionAndClick (button);
			});
			
		}

		public void onBlender ()
		{

			SoundManager._instance.buttonSound (1);
			Tutorial.instance.offTutorial ();
			// Disabling and hiding the button keeps a second tap from starting another run of the
			// coroutines.
			button.GetComponent<Button> ().enabled = false;
			button.GetComponent<Image> ().color = new Color (1, 1, 1, 0);
			StartCoroutine (startMovingSoops ());

		}

		private IEnumerator startMovingSoops ()
		{
			SoundManager._instance.blenderSound (0.5f);
			float time = this.time;
			float constantTime = time;
			float ratiioOFDeccreas = 0;
			blenderAnimation.Play ();
			while (true) {
				for (int i = 0; i < parentOfScoop.transform.childCount; i++) {
					int randomPsoition = UnityEngine.Random.Range (0, positions.Length);
					LeanTween.move (parentOfScoop.transform.GetChild (i).gameObject, positions [randomPsoition].position, 0.01f);

					yield return new WaitForSeconds (0.01f);

				}
				// With time 2, passes run at 2, 1.5, 1 and 0.5. The scoops get alpha 1, 0.75, 0.5
				// and 0.25 while imagesToChange gets 0, 0.25, 0.5 and 0.75, and the loop ends
				// before the scoops reach 0.
				ratiioOFDeccreas = time / constantTime;
				float rationOfInrease = 1 - ratiioOFDeccreas;
				imagesToChange.GetComponent<Image> ().color = new Color (1, 1, 1, rationOfInrease);
				for (int i = 0; i < parentOfScoop.transform.childCount; i++) {
					
					parentOfScoop.transform.GetChild (i).GetComponent<Image> ().color = new Color (1, 1, 1, ratiioOFDeccreas);
				}
				time -= 0.5f;
				if (time <= 0) {
					break;
				}
			}

			StartCoroutine (startBlending ());

		}

		private IEnumerator startBlending ()
		{
			float constantTime = this.time;
			float ratiioOFDeccreas = 0;
			float rationOfInrease = 0;
			while (true) {
				ratiioOFDeccreas = time / constantTime;
				rationOfInrease = 1 - ratiioOFDeccreas;
				splashImag.GetComponent<Image> ().color = new Color (1, 1, 1, rationOfInrease);
				splashImag.GetComponent<Image> ().fillAmount = rationOfInrease;

				// Random.Range(0, 2) gives 0 or 1, so only the first two sprites flicker; the last
				// sprite is set once blending ends.
				int randomImageNumber = UnityEngine.Random.Range (0, 2);
				imagesToChange.GetComponent<Image> ().sprite = images [randomImageNumber];
				yield return new WaitForSeconds (0.1f);
				time -= 0.1f;
				if (time <= 0) {
					break;
				}
			}
			blenderAnimation.Stop ();
			button.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			imagesToChange.GetComponent<Image> ().sprite = images [images.Length - 1];
			// The handle is kept so clickedOnNextButton can stop this endless loop.
			splashCoroutine = StartCoroutine (splashGenerate ());
			gameManager.enableNextButton ();
			gameManager.timeForChangeScene = 2;
		}

		private IEnumerator splashGenerate ()
		{
			while (true) {
				int randomNumber = UnityEngine.Random.Range (0, splash.Length);
				GameObject newSplash = Instantiate (splash [randomNumber], splash [randomNumber].transform.position, Quaternion.identity);
				newSplash.transform.SetParent (splashParent.transform);
				newSplash.GetComponent<Image> ().SetNativeSize ();
				newSplash.transform.localScale = Vector3.one;
				newSplash.SetActive (true);
				LeanTween.move (newSplash, splashPsoitions [randomNumber].position, 1);

				yield return new WaitForSeconds (0.3f);
				// After 0.3 seconds the quick tween is replaced by a 2-second tween to the same
				// target, which slows the splash. On arrival its sprite becomes splashImage with a
				// pop sound.
				LeanTween.cancel (newSplash);
				LeanTween.move (newSplash, splashPsoitions [randomNumber].position, 2).setOnComplete (delegate() {
					newSplash.GetComponent<Image> ().sprite = splashImage;
					SoundManager._instance.popUpSound (1);
					newSplash.GetComponent<Image> ().SetNativeSize ();
				});
				// Int bounds make this wait 2, 3 or 4 seconds.
				float randomNumberForWait = UnityEngine.Random.Range (2, 5);
				yield return new WaitForSeconds (randomNumberForWait);

			}
		}

		public void clickedOnNextButton ()
		{
			SoundManager._instance.buttonSound (1);
			StopCoroutine (splashCoroutine);
			// Destroy takes effect at the end of the frame, so childCount stays fixed while this
			// loop walks the children.
			for (int i = 0; i < splashParent.transform.childCount; i++) {
				Destroy (splashParent.transform.GetChild (i).gameObject);
			}
		}
	}
}
