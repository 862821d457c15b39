using UnityEngine;

/// <summary>
/// The tutorial hand: it moves onto a target and plays its click animation there.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public static Tutorial instance;
    public GameObject hand;

    void Awake()
    {
        instance = this;
    }

    public void MoveHandOnPositionAndClick(GameObject target)
    {
        hand.SetActive(true);
        LeanTween.move(hand, target.transform.position, 0.5f).setOnComplete(delegate ()
        {
            hand.GetComponent<Animator>().enabled = true;
        });
    }

    public void offTutorial()
    {
        LeanTween.cancel(hand);
        hand.SetActive(false);
    }
}
