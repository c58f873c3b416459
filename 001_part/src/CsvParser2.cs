using System.Collections.Generic;
using System.Text;

/// <summary>
/// Splits CSV text into rows of cells; CSVTable takes row 0 as the header. Cells are separated by
/// commas and rows by CRLF, LF or CR. A cell that starts with a quote runs to the closing quote,
/// may hold commas and line ends, and writes a quote as two quotes. Empty lines are skipped, so a
/// final line end adds no row.
/// </summary>
public static class CsvParser2 {

	public static string[][] Parse (string text) {
		List<string[]> rows = new List<string[]> ();
		List<string> cells = new List<string> ();
		StringBuilder cell = new StringBuilder ();
		bool quoted = false;
		// Whether the current line has anything in it, even an empty quoted cell.
		bool inRow = false;

		// A byte order mark left at the start is not part of the first cell.
		int i = (text.Length > 0 && text[0] == '\uFEFF') ? 1 : 0;
		for (; i < text.Length; i++) {
			char c = text[i];
			if (quoted) {
				if (c != '"') {
					cell.Append (c);
				} else if (i + 1 < text.Length && text[i + 1] == '"') {
					cell.Append ('"');
					i++;
				} else {
					quoted = false;
				}
			} else if (c == '"' && cell.Length == 0) {
				quoted = true;
				inRow = true;
			} else if (c == ',') {
				cells.Add (cell.ToString ());
				cell.Length = 0;
				inRow = true;
			} else if (c == '\r' || c == '\n') {
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') {
					i++;
				}
				if (inRow) {
					cells.Add (cell.ToString ());
					rows.Add (cells.ToArray ());
				}
				cells.Clear ();
				cell.Length = 0;
				inRow = false;
			} else {
				cell.Append (c);
				inRow = true;
			}
		}
		// The last line needs no line end; an unclosed quote takes the rest of the text.
		if (inRow) {
			cells.Add (cell.ToString ());
			rows.Add (cells.ToArray ());
		}
		return rows.ToArray ();
	}
}
