using UnityEngine;

/// <summary>
/// Sound settings; sound is on until a setting turns it off.
/// </summary>
public class gamelogic_engine : MonoBehaviour {

	public static bool isSound = true, isBGSound = true;
}
