/*
 * Runs the attached particle system in random on/off cycles: a coroutine plays, stops, waits, then
 * flags readiness, and a repeating 1.5-second check restarts the cycle.
 */
using UnityEngine;
using System.Collections;

public class REmitter : MonoBehaviour {

	// Use this for initialization
    private ParticleSystem pS;
	void Start () {
        pS = GetComponent<ParticleSystem>();
        StartCoroutine(Timer());
        InvokeRepeating("Holder", 0.0f, 1.5f);
	}

	private bool isReady;

	public int minSec = 1;
	public int maxSec = 12;

	IEnumerator Timer() {
		isReady = false;
		pS.Play(true);
		// Integer Random.Range excludes maxSec, so with the defaults each phase lasts 1 to 11
		// whole seconds.
		yield return new WaitForSeconds(Random.Range(minSec,maxSec));
		pS.Stop(true);		
		yield return new WaitForSeconds(Random.Range(minSec,maxSec));

		isReady = true;
	}

	void Holder () {
		if (isReady == true) {
			StartCoroutine(Timer());
		}
	}   
	
}
