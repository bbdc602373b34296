using UnityEngine;

public class WPShow : MonoBehaviour {

    public GameObject NextWp;
    public GeneralController GC;
    public bool Check ;
	// Use this for initialization
	void Start () {
	
	}
    /// <summary>
    /// The next marker is shown before this one hides, so exactly one stays active. Progress is
    /// counted only on markers with Check set.
    /// </summary>
    public void Next()
    {
        NextWp.SetActive(true);
        gameObject.SetActive(false);
        if (Check == true)
        {
            GC.PlayerCount++;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
