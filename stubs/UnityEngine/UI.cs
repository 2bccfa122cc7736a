// Stand-in for Unity's UI and events: Button, InputField, Text, Image, UnityEvent and UnityAction.
using System.Collections.Generic;

namespace UnityEngine.Events {
    /// <summary>
    /// Unlike Unity's UI, nothing is drawn or clicked here: values are plain fields, and a button
    /// fires only through onClick.Invoke.
    /// </summary>
    public delegate void UnityAction();

    public class UnityEvent {
        readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) {
            m_Listeners.Add(call);
        }

        public void Invoke() {
            foreach (UnityAction a in m_Listeners.ToArray()) {
                a();
            }
        }
    }
}

namespace UnityEngine.UI {
    public class Button : MonoBehaviour {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class InputField : MonoBehaviour {
        public string text = "";
    }

    public class Text : MonoBehaviour {
        public string text = "";
    }

    public class Image : MonoBehaviour {
        float m_fFill = 1f;
        public float fillAmount { get { return m_fFill; } set { m_fFill = Mathf.Clamp(value, 0f, 1f); } }
    }
}
