using UnityEngine;
using UnityEngine.UI;

public class CurrencyValue : MonoBehaviour {

	/// <summary>
	/// Face value of this note, compared for equality when a note is dropped on a slot and
	/// subtracted from the change owed.
	/// </summary>
	public double currencyValue;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
