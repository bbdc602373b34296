using UnityEngine;

public class init : MonoBehaviour {

	public GameObject[] go;

	void Start () {

		foreach (var item in go) {
			// Each prefab is instanced and its static meshes are batched once at startup, so later
			// moves of those objects are not shown.
			StaticBatchingUtility.Combine(Instantiate(item) as GameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
