using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The task popup: the offered task, and the skin that a finished task counts toward.
/// </summary>
public class UI_Task : MonoBehaviour {
    private static UI_Task _meInstance;
    public static UI_Task _Instance {
        get {
            return _meInstance;
        }
    }

    public GameObject TaskPopup;
    public Text TaskText;

    void Awake() {
        _meInstance = this;
    }

    public void ShowTask(string strDesc) {
        TaskPopup.SetActive(true);
        TaskText.text = strDesc;
    }

    /// <summary>
    /// Records nCnt as the skin's task count, then clears the finished task so that a new one can be offered.
    /// </summary>
    public void ShowTaskComplete(int nCnt, string strSkin, int nID) {
        Data_Skin skin = Manager_Game._Instance.MePlayer.GetSkin(nID);
        skin.CurCnt = nCnt;
        ShowTask("任务完成 " + strSkin + " " + nCnt + "/" + skin.NeedCnt);
        Manager_Task._Instance.ClearTask();
    }
}
