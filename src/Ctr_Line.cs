using UnityEngine;

/// <summary>
/// The aim line. A drag of fHalfW pixels turns it by the full fMaxAngle, either way; a longer one no further.
/// </summary>
public class Ctr_Line : MonoBehaviour {
    private static Ctr_Line _meInstance;
    public static Ctr_Line _Instance {
        get {
            return _meInstance;
        }
    }

    public float fHalfW = 360f;
    public float fMaxAngle = 60f;

    void Awake() {
        _meInstance = this;
    }

    public void SetRotate(float fDis) {
        transform.localEulerAngles = new Vector3(0, Mathf.Clamp(fDis / fHalfW, -1f, 1f) * fMaxAngle, 0);
    }

    public void SetHalfW(float fW) {
        fHalfW = fW;
    }
}
