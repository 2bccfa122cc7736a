using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's skins, read from Resources "Config/Skin", one JSON skin a line, with the tasks done for each.
/// </summary>
public class Data_Player {
    private List<Data_Skin> m_SkinList = new List<Data_Skin>();

    public Data_Player() {
        TextAsset ta = Resources.Load("Config/Skin") as TextAsset;
        if (ta == null) {
            Debug.Log("Skin config is error");
            return;
        }
        foreach (string line in ta.text.Split(new char[] { '\n' })) {
            if (!line.Equals("")) {
                m_SkinList.Add(JsonUtility.FromJson<Data_Skin>(line));
            }
        }
    }

    /// <summary>
    /// The first skin that still needs tasks, or -1 when every skin has all it needs.
    /// </summary>
    public int GetVipSkinByTask() {
        foreach (Data_Skin skin in m_SkinList) {
            if (skin.CurCnt < skin.NeedCnt) {
                return skin.ID;
            }
        }
        return -1;
    }

    public Data_Skin GetSkin(int id) {
        foreach (Data_Skin skin in m_SkinList) {
            if (skin.ID == id) {
                return skin;
            }
        }
        return null;
    }
}
