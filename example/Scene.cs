using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, as the engine would load it on a 720x1280 screen. Each object is built inactive and given its
/// inspector fields, then the scene is activated so that every script wakes as in Unity; Start comes with the first
/// frame. The task panel and popup stay hidden until the game shows them.
/// </summary>
public class Scene {
    public readonly List<GameObject> Objects = new List<GameObject>();

    public Scene() {
        Engine.Clear();
        GameObject root = Make("GUIRoot", null, new Vector3(0, 1000, 0));
        GameObject canvas = Make("Canvas_UI", root, Vector3.zero, 5);
        canvas.AddComponent<RectTransform>();
        Make("Camera_UI", canvas, new Vector3(0, 0, -100), 5).AddComponent<Camera>();
        UI_Main main = canvas.AddComponent<UI_Main>();
        main.TaskPanel = Make("TaskPanel", canvas, Vector3.zero, 5);
        main.TaskText = main.TaskPanel.AddComponent<Text>();
        main.TaskBar = Make("TaskBar", main.TaskPanel, Vector3.zero, 5).AddComponent<Image>();
        UI_Task popup = canvas.AddComponent<UI_Task>();
        popup.TaskPopup = Make("TaskPopup", canvas, Vector3.zero, 5);
        popup.TaskText = popup.TaskPopup.AddComponent<Text>();
        // The TestUI panel covers the top 200 pixels of the screen: its collider lies there, 100 in front of Camera_UI.
        GameObject panel = Make("TestUI", canvas, new Vector3(0, 49.7f, 0), 5);
        panel.AddComponent<BoxCollider>().size = new Vector3(80, 20, 1);
        TestUI testUI = panel.AddComponent<TestUI>();
        testUI.Input = Make("Input", panel, Vector3.zero, 5).AddComponent<InputField>();
        testUI.OkBtn = Make("OK", panel, Vector3.zero, 5).AddComponent<Button>();
        Button shake = Make("ShakeBtn", canvas, Vector3.zero, 5).AddComponent<Button>();

        GameObject cam = Make("Main Camera", null, new Vector3(0, 10, 0));
        cam.tag = "MainCamera";
        cam.transform.localEulerAngles = new Vector3(90, 0, 0);
        cam.AddComponent<Camera>();
        GameObject ground = Make("Ground", null, Vector3.zero, 8);
        ground.AddComponent<BoxCollider>().center = new Vector3(0, -0.5f, 0);
        ground.GetComponent<BoxCollider>().size = new Vector3(100, 1, 100);

        GameObject manager = Make("Manager", null, Vector3.zero);
        manager.AddComponent<Manager_Game>().Root_Dest = Make("Dest", null, new Vector3(0, 0, 5)).transform;
        manager.AddComponent<Manager_Math>();
        manager.AddComponent<Manager_Task>();
        manager.AddComponent<Manager_Touch>();
        manager.AddComponent<Manater_Sound>();
        shake.onClick.AddListener(manager.AddComponent<Manager_Vib>().ClickShakeBtn);
        manager.AddComponent<Manager_UM>();
        Make("Line", null, Vector3.zero).AddComponent<Ctr_Line>();
        Make("Test", null, Vector3.zero).AddComponent<Test>().viewCamera = cam.GetComponent<Camera>();
        Make("testitween", null, Vector3.zero).AddComponent<testitween>();

        foreach (GameObject go in Objects) {
            if (go != main.TaskPanel && go != popup.TaskPopup) {
                go.SetActive(true);
            }
        }
    }

    GameObject Make(string name, GameObject parent, Vector3 pos, int layer = 0) {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.layer = layer;
        if (parent != null) {
            go.transform.SetParent(parent.transform);
        }
        go.transform.localPosition = pos;
        Objects.Add(go);
        return go;
    }

    /// <summary>What the screen shows: the active texts and bars, the aim line's angle, the debug lines, any scale not 1.</summary>
    public List<string> Show() {
        List<string> lines = new List<string>();
        foreach (GameObject go in Objects) {
            Text text = go.GetComponent<Text>();
            Image bar = go.GetComponent<Image>();
            Vector3 s = go.transform.localScale;
            if (text != null && go.activeInHierarchy) {
                lines.Add("text " + go.name + ": " + text.text);
            }
            if (bar != null && go.activeInHierarchy) {
                lines.Add("bar " + go.name + ": " + bar.fillAmount.ToString("F2"));
            }
            if (s.x != 1 || s.y != 1 || s.z != 1) {
                lines.Add("scale " + go.name + ": " + s);
            }
        }
        lines.Add("aim line angle: " + Ctr_Line._Instance.transform.localEulerAngles.y.ToString("F1"));
        foreach (Vector3[] l in Engine.Lines) {
            lines.Add("debug line " + l[0] + " - " + l[1]);
        }
        return lines;
    }
}
