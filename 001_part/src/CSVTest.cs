using UnityEngine;
using System.Globalization;

public class CSVTest : MonoBehaviour 
{
	void Start ()
	{
		ReadCSV ();
	}

	void ReadCSV ()
	{
		CSVTable table = transform.GetComponent<CSVTable> ();

		if (table) 
		{
			// Throws when the id is missing, because Find_id returns null; float.Parse uses
			// the invariant culture's decimal separator.
			Debug.Log (float.Parse (table.Find_id ("Sound_Volume").value, CultureInfo.InvariantCulture));
		}
	}

	void Update ()
	{
		
	}
}
