using UnityEngine;

/// <summary>
/// Holds each train level's objective: TotalTime (seconds) and TotalStops, indexed by level - 1.
/// </summary>
public class ObjectivePopUp : MonoBehaviour {

	public static ObjectivePopUp instance;
	public int[] TotalTime;
	public int[] TotalStops;

	void Awake () {
		instance = this;
	}
}
