using UnityEngine;

public class ShowNextButtonCarrotSlices : MonoBehaviour
{
	// Create BUTTON OBJECT TO BE SHOWN.
	public NexBtnSunshineGameplay nextBtn;

	// Cutting board on the screen
	public GameObject cuttingBoard;

	// An array of carrot slices to be moved to the parent
	public GameObject[] carrotSlices;

	// Parent where we want to put carrotSlices when we are done.
	public GameObject parent;

	// Show Next Button
	public void showNextBtn()
	{
		// Stop the carrotSlices from flashing, and change their parent
		// so that we can put them inside the ice cream.
		for (int i = 0; i < carrotSlices.Length; i++)
		{			
			// Disabling each Animator first stops the flashing before the slice moves, so every
			// slice needs an Animator.
			carrotSlices[i].transform.GetComponent<Animator> ().enabled = false;
			carrotSlices [i].transform.SetParent (parent.transform);
		}

		// Play the animation of the cuttingBoard to send it off the screen.
		Animation animation = cuttingBoard.GetComponent<Animation>();
		// The indexer yields null when no clip has this name, so reading name would then throw.
		string animationToPlay = animation ["SendCuttingBoardBackAnimation"].name;
		animation.Play (animationToPlay);

		SoundManager._instance.nextButtonAppearanceSound(1f);

		// Show Next Button
		nextBtn.showNextBtn();
	}
}
