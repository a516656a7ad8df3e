using UnityEngine;

/// <summary>
/// Unlocked levels and stars of the 60 cupcake levels, as last read from or written to the prefs.
/// </summary>
public class levelstardata_cupcake : MonoBehaviour {

	public static int[] Level_no_arrayCupcake = new int[60];
	public static int[] Level_star_arrayCupcake = new int[60];
}
