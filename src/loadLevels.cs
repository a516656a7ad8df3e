using UnityEngine;

/// <summary>
/// State of the breakfast level being played, read by its machines.
/// </summary>
public class loadLevels : MonoBehaviour {

	public static bool isLevelComplete, isStoreOpenInGamePlay;
}
