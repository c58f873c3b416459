/*
 * Reads a CSV text asset into a list of id/value rows on Awake, skipping the first row as a header
 * and keeping only the first two columns. It then offers lookups by index, id or value. Load
 * clears any earlier rows first, so calling it again replaces the table.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVTable : MonoBehaviour 
{
	[DontSaveMember]
	public TextAsset file;
	private bool isLoaded;
	private List<Row> rowList = new List<Row> ();

	public class Row
	{
		public string id;
		public string value;
	}

	void Awake ()
	{
		Load (file);
	}

	public bool IsLoaded ()
	{
		return isLoaded;
	}

	public List<Row> GetRowList ()
	{
		return rowList;
	}

	public void Load (TextAsset csv)
	{
		rowList.Clear ();

		string[][] grid = CsvParser2.Parse (csv.text);

		// Starting at 1 skips the header row, and a row with fewer than two cells throws.
		for (int i = 1; i < grid.Length; i++)
		{
			Row row = new Row ();
			row.id = grid[i][0];
			row.value = grid[i][1];
			rowList.Add (row);
		}

		isLoaded = true;
	}

	public int NumRows ()
	{
		return rowList.Count;
	}

	public Row GetAt (int i)
	{
		// An index at or past the count returns null instead of throwing; with 3 rows, GetAt(3)
		// gives null.
		if (rowList.Count <= i)
		{
			return null;
		}
		return rowList[i];
	}

	public Row Find_id (string find)
	{
		// Returns the first row whose id matches, or null when none does.
		return rowList.Find (x => x.id == find);
	}

	public List<Row> FindAll_id (string find)
	{
		return rowList.FindAll (x => x.id == find);
	}

	public Row Find_value (string find)
	{
		return rowList.Find (x => x.value == find);
	}

	public List<Row> FindAll_value (string find)
	{
		return rowList.FindAll (x => x.value == find);
	}
}
