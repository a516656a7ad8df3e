using UnityEngine;

/// <summary>
/// State of the salad-bar level being played, read by its machines.
/// </summary>
public class loadLevels_saladBar : MonoBehaviour {

	public static bool isStoreOpenInGamePlay;
}
