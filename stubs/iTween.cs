// Stand-in for the iTween tweening library: Hash and ScaleFrom, with the one ease that the game names.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    public enum EaseType { easeOutElastic }

    Vector3 m_From, m_To;
    float m_fStart, m_fTime;
    bool m_bRun;

    public static Hashtable Hash(params object[] args) {
        Hashtable h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) {
            h[args[i]] = args[i + 1];
        }
        return h;
    }

    /// <summary>
    /// Sets the target's scale to the given "x", "y" and "z" at once, then eases it back to the scale it had over
    /// "time" seconds, frame by frame; easeOutElastic is the only ease there is.
    /// </summary>
    public static void ScaleFrom(GameObject target, Hashtable args) {
        iTween tw = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tw.m_To = target.transform.localScale;
        tw.m_From = new Vector3(args.Contains("x") ? (float)args["x"] : tw.m_To.x, args.Contains("y") ? (float)args["y"] : tw.m_To.y,
            args.Contains("z") ? (float)args["z"] : tw.m_To.z);
        tw.m_fTime = args.Contains("time") ? (float)args["time"] : 1f;
        tw.m_fStart = Time.time;
        tw.m_bRun = true;
        target.transform.localScale = tw.m_From;
    }

    void Update() {
        if (!m_bRun) {
            return;
        }
        float t = Mathf.Clamp((Time.time - m_fStart) / m_fTime, 0f, 1f);
        // easeOutElastic: overshoots and settles with a period of 0.3 of the tween.
        float e = t >= 1f ? 1f : 1f - (float)(System.Math.Pow(2, -10 * t) * System.Math.Cos(t * 2 * System.Math.PI / 0.3));
        transform.localScale = m_From + (m_To - m_From) * e;
        m_bRun = t < 1f;
    }
}
