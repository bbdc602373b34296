using UnityEngine;

public class WP : MonoBehaviour {
    /// <summary>
    /// No script reads NextWp; it only holds a link to the following marker.
    /// </summary>
    public Transform NextWp;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

    }
}
