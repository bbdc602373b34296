/*
 * Holds a PlayerCount; MakePath shares one instance among all markers.
 */
using UnityEngine;

public class GeneralController : MonoBehaviour {

	public int PlayerCount;
}
