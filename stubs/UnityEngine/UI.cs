// Stand-in for Unity's UI and events: Button, InputField, Text, Image, UnityEvent and UnityAction.
using System.Collections.Generic;

namespace UnityEngine.Events {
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
        public float fillAmount = 1f;
    }
}
