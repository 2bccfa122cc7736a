// Stand-in for the Unity engine's assets and devices: Resources, TextAsset, JsonUtility, AudioSource, and
// AndroidJavaClass / AndroidJavaObject standing in for the phone and the game's Android activity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
    public static class Resources {
        /// <summary>
        /// A file under the output's Resources folder, the path without its extension: a .prefab is a plain text
        /// GameObject, one component a line with its fields ("Sound_Delay MeType=Type_Shot fDealyTime=0.5");
        /// anything else is a TextAsset. Null when there is none.
        /// </summary>
        public static Object Load(string path) {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*") : new string[0];
            if (files.Length == 0) {
                return null;
            }
            if (!files[0].EndsWith(".prefab")) {
                return new TextAsset(File.ReadAllBytes(files[0]));
            }
            GameObject go = new GameObject(Path.GetFileName(path), false);
            foreach (string line in File.ReadAllLines(files[0])) {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) {
                    continue;
                }
                Component c = null;
                foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
                    Type t = a.GetType(words[0]);
                    if (t != null) {
                        c = (Component)Activator.CreateInstance(t);
                        break;
                    }
                }
                go.Add(c);
                for (int i = 1; i < words.Length; i++) {
                    string[] pair = words[i].Split('=');
                    Engine.SetField(c, pair[0], pair[1]);
                }
            }
            return go;
        }
    }

    public class TextAsset : Object {
        internal TextAsset(byte[] bytes) {
            this.bytes = bytes;
        }

        public byte[] bytes { get; private set; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
    }

    public static class JsonUtility {
        static readonly System.Text.Json.JsonSerializerOptions s_Options = new System.Text.Json.JsonSerializerOptions { IncludeFields = true };

        /// <summary>Fills the public fields of T from the JSON's names.</summary>
        public static T FromJson<T>(string json) {
            return System.Text.Json.JsonSerializer.Deserialize<T>(json, s_Options);
        }
    }

    /// <summary>No sound is made: each play is recorded in Played and logged.</summary>
    public class AudioSource : Component {
        public static readonly List<AudioSource> Played = new List<AudioSource>();

        public void Play() {
            Played.Add(this);
            Debug.Log("sound: " + name);
        }
    }

    /// <summary>The game's Android activity, as the phone would answer it.</summary>
    public class AndroidJavaObject {
        /// <summary>How many times the phone vibrated.</summary>
        public int shakeCount;

        /// <summary>
        /// "GetIMEICode" answers a frame later, as the Java side does, sending this machine's name as the device
        /// code to the scene's "Manager" object by name; "PlayShake" vibrates.
        /// </summary>
        public void Call(string methodName, params object[] args) {
            if (methodName == "GetIMEICode") {
                Engine.s_NextFrame.Add(() => {
                    Debug.Log("device code: " + Environment.MachineName);
                    GameObject.Find("Manager")?.SendMessage("IMEICode", Environment.MachineName);
                });
            }
            else if (methodName == "PlayShake") {
                shakeCount++;
                Debug.Log("device vibrates");
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject {
        internal static AndroidJavaObject s_Activity;

        public AndroidJavaClass(string className) {
        }

        /// <summary>The one activity, for "currentActivity".</summary>
        public T GetStatic<T>(string fieldName) {
            if (s_Activity == null) {
                s_Activity = new AndroidJavaObject();
            }
            return (T)(object)s_Activity;
        }
    }
}
