/*
 * Calls methods on the current Android activity, which the Jo property fetches from UnityPlayer
 * and caches. Start asks the activity to run GetIMEICode. IMEICode stores whatever string it is
 * given as PhoneCode, and ClickShakeBtn calls PlayShake only while bShakeOn is set.
 */
using UnityEngine;

public class Manager_Vib : MonoBehaviour
{
    private static Manager_Vib _meInstance;
    public static Manager_Vib _Instance {
        get {
            return _meInstance;
        }
    }

    private string strCode = "";
    public string PhoneCode {
        get { return strCode; }
    }
    private System.Text.StringBuilder StrBuild = new System.Text.StringBuilder();
    public bool bShakeOn = false;
    private AndroidJavaObject JavaObject = null;
    private AndroidJavaObject Jo {
        get {
            // If the lookup gives null, the field stays null and the lookup is retried on the next
            // access.
            if (JavaObject == null) {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                JavaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return JavaObject;
        }
    }

    void Awake() {
        _meInstance = this;
    }
    void Start()
    {
        if (Jo != null) {

            Jo.Call("GetIMEICode");
        }
    }

    public void IMEICode(string str) {
        strCode = str;
    }

    public void ClickShakeBtn() {
        if (!bShakeOn) {
            return;
        }
        if (Jo != null) {
            Jo.Call("PlayShake");
        }
    }
}
