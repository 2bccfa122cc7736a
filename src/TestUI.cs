/*
 * Passes the number typed into Input to Ctr_Line.SetHalfW when OK is clicked, then hides the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestUI : MonoBehaviour {
    public InputField Input;
    public Button OkBtn;
    void Awake() {
        OkBtn.onClick.AddListener(Ok_click);
    }

    void Ok_click() {
        float val = 0f;
        // Parsing uses the current culture, and text that does not parse is skipped, but the panel
        // still closes.
        if (float.TryParse(Input.text, out val)) {
            Ctr_Line._Instance.SetHalfW(val);
        }
        gameObject.SetActive(false);
    }
}
