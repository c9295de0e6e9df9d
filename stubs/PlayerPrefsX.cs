// Stand-in for the PlayerPrefsX script: an array kept in one PlayerPrefs string.
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetStringArray(string key, string[] values)
	{
		PlayerPrefs.SetString(key, string.Join("\n", values));
	}
}
