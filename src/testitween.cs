/*
 * Setting bStart in the inspector plays an iTween ScaleFrom once, scaling the object from vVec
 * back to its current scale over fTime seconds with easytype.
 */
using UnityEngine;

public class testitween : MonoBehaviour {
    public iTween.EaseType easytype = iTween.EaseType.easeOutElastic;
    public bool bStart = false;
    public float fTime = 1f; 
    public Vector3 vVec;

    void Start () {
		
	}
	
	void Update () {
        if (bStart) {
            // Clearing the flag first keeps the tween from restarting every frame.
            bStart = false;
            iTween.ScaleFrom(gameObject, iTween.Hash("x", vVec.x, "y", vVec.y, "z", vVec.z, "easeType", easytype.ToString(), "time", fTime));
        }

    }
}
