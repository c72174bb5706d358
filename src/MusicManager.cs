using UnityEngine;

public class MusicManager : MonoBehaviour {
	public static MusicManager instance;
	// Use this for initialization
	void Start () {
		// The first instance kept wins; later copies from reloaded menu scenes destroy themselves
		// so music does not double.
		if (!instance) {
			instance = this;
		}
		else
		{
			Destroy (this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Music survives only while the active scene's build index is below 4 and is destroyed on
		// entering any later scene.
		if (Application.loadedLevel < 4) 
		{
			DontDestroyOnLoad(transform.gameObject);

		}
		else
		{
			Destroy(transform.gameObject);
		}
	}
}
