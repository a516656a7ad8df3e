// PlayerPrefsX replacement (not the original helper): bools and int arrays kept in PlayerPrefs,
// bools as 1 or 0 and arrays as comma-separated numbers; a missing array reads as an empty one.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }

	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	public static int[] GetIntArray(string key)
	{
		string text = PlayerPrefs.GetString(key);
		return text.Length == 0 ? new int[0] : text.Split(',').Select(s => Convert.ToInt32(s)).ToArray();
	}
}
