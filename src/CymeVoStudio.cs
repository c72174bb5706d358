using UnityEngine;

/// <summary>
/// The level table: entry i holds the objective and the time in seconds of level i.
/// </summary>
public class CymeVoStudio : MonoBehaviour {
	public string[] levelObjectives = new string[10] {
		"Bring the girl and the boy to the finish",
		"Reach the harbour",
		"Cross the river to the finish",
		"Get past the sharks to the dock",
		"Drive through the forest to the finish",
		"Reach the lighthouse",
		"Cross the island to the finish",
		"Reach the port",
		"Find the way through the canyon",
		"Reach the last dock"
	};
	public float[] levelTimes = new float[10] { 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };
}
