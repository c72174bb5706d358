using UnityEngine;

public class TruckSwitchManager : MonoBehaviour {
	// Set in the vehicle selection scene; the gameplay scene keeps only that truck.
	public static int SELECTED_TRUCK = 0;
	public GameObject[] trucks;

	void Awake()
	{
		// The others are destroyed, so the chosen truck is left as the holder's child 0.
		for (int i = 0; i < trucks.Length; i++) {
			if (i == SELECTED_TRUCK) {
				trucks [i].SetActive (true);
			} else {
				Destroy (trucks [i]);
			}
		}
	}
}
