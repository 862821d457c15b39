using UnityEngine;

namespace WaterMelon
{
	/// <summary>
	/// Counts the customer's notes as they are taken and keeps the change still owed.
	/// </summary>
	public class CurrencyManager : MonoBehaviour
	{
		public static CurrencyManager _instance;
		public GameObject purse;
		public GameObject[] recieveNotes;
		public GameObject returnCurrency;
		public double billAmount;

		double returnCash;
		int notesRecieved;

		void Awake ()
		{
			_instance = this;
			// Worked out now, while every note the customer hands over is still there.
			double paid = 0;
			for (int i = 0; i < recieveNotes.Length; i++) {
				paid += recieveNotes [i].GetComponent<CurrencyValue> ().currencyValue;
			}
			returnCash = paid - billAmount;
		}

		/// <summary>
		/// Each call counts one more note taken; true once every note is in.
		/// </summary>
		public bool isAllNotesRecieved ()
		{
			notesRecieved++;
			return notesRecieved == recieveNotes.Length;
		}

		public void enbaleReturnCurrency ()
		{
			SoundManager._instance.drawerOpenSound (1);
			returnCurrency.SetActive (true);
		}

		public double getReturnCash ()
		{
			return returnCash;
		}

		public void returnCashUpdate (double cash)
		{
			returnCash = cash;
		}
	}
}
