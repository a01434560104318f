using UnityEngine;

/// <summary>
/// Fills RzConst.hashEquipName in Awake, so scripts reading the table from Start onward see the
/// language-matched names.
/// </summary>
public class CSVLoader : MonoBehaviour {

    string[] lines;

    void Awake(){
		TextAsset file = null;

		if (Application.systemLanguage == SystemLanguage.Thai)
			file = (TextAsset)Resources.Load("CSV/gears_th");
		else if (Application.systemLanguage == SystemLanguage.Indonesian)
			file = (TextAsset)Resources.Load("CSV/gears_ind");
        else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            file = (TextAsset)Resources.Load("CSV/gears_tw");
        else
            file = (TextAsset)Resources.Load("CSV/gears_eng");

        // Empty lines are dropped, so a trailing newline adds no row; CRLF files split the same.
        lines = file.text.Split(new char[] { '\r', '\n' },System.StringSplitOptions.RemoveEmptyEntries);
        // Cleared first so a second load cannot hit duplicate-key Add.
        RzConst.hashEquipName.Clear();
        for(int i = 0; i < lines.Length; i++)
        {
            string[] strs = lines[i].Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

            // Column one is the ID, column two the name; empty fields are removed, so a row with a
            // blank ID or name is skipped.
            if (strs.Length < 2)
                continue;
            RzConst.hashEquipName.Add(strs[0], strs[1]);

        }

        file=null;
        lines = null;

    }
}
