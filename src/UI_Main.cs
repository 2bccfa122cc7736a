using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game screen's task panel: the running task's text and a bar of what is left of its limit.
/// </summary>
public class UI_Main : MonoBehaviour {
    private static UI_Main _meInstance;
    public static UI_Main _Instance {
        get {
            return _meInstance;
        }
    }

    public GameObject TaskPanel;
    public Text TaskText;
    public Image TaskBar;

    void Awake() {
        _meInstance = this;
    }

    public void SetTask(float fProgress, string strDesc) {
        TaskPanel.SetActive(true);
        TaskText.text = strDesc;
        TaskBar.fillAmount = fProgress;
    }

    public void HideTask() {
        TaskPanel.SetActive(false);
    }
}
