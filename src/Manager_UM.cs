/*
 * Registers the singleton in Awake and, in Start, starts Umeng analytics with the channel from
 * strChannel and its logging turned off.
 */
using UnityEngine;
using Umeng;

public class Manager_UM : MonoBehaviour {
    public string strChannel = "";
    private static Manager_UM _meInstance;
    public static Manager_UM _Instance {
        get {
            return _meInstance;
        }
    }

    void Awake() {
        _meInstance = this;
    }

    void Start () {
        GA.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", strChannel);
        GA.SetLogEnabled(false);
    }
}
