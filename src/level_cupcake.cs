using UnityEngine;

/// <summary>
/// The cupcake level chosen on the level map, counted from 1.
/// </summary>
public class level_cupcake : MonoBehaviour {

	public static int selected_level = 1;
}
