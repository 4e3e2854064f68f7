// Replaces the PlayerPrefsX helper: an int array kept in PlayerPrefs as text.
using System;
using UnityEngine;

public class PlayerPrefsX {
	public static int[] GetIntArray (string key) {
		string text = PlayerPrefs.GetString(key);
		return text == "" ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
	}

	public static void SetIntArray (string key, int[] intArray) {
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}
}
