using UnityEngine;

/// <summary>
/// Values of the level being played, shared by the level scripts.
/// </summary>
public class manager : MonoBehaviour {

	public static int levelTarget, levelTimeMint, levelTimeSec, totalCustomers, totalCash, rateUs_counting;
	public static bool isTimeOut, isDustbinAnim;
}
