/*
 * Holds UI Text fields by list position; callers overwrite each one's text with a localized
 * string.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TranslateSettings {
	
	public List<Text> object_to_translate = new List<Text>();

	#region
	internal void TranslateObject(int id_object, string what_text)
	{
		object_to_translate[id_object].text = what_text;
	}
	#endregion

}
