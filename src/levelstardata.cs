using UnityEngine;

/// <summary>
/// Stars of the story levels, as last read from the prefs.
/// </summary>
public class levelstardata : MonoBehaviour {

	public static int[] Level_star_array = new int[50];
}
