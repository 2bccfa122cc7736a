// Stand-in for the Unity engine's player loop: Time, Input, Debug and Random, and Engine, the stand-in's own
// calls that let a host run frames (Start, FixedUpdate every 0.02 s, Update) and clear the scene for tests.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public static class Engine {
        const float FrameTime = 1f / 30f;
        const double FixedStep = 0.02;
        static double s_Time, s_FixedTime;
        internal static readonly List<Action> s_NextFrame = new List<Action>();
        /// <summary>The lines Debug.DrawLine drew in the last frame.</summary>
        public static readonly List<Vector3[]> Lines = new List<Vector3[]>();

        /// <summary>Runs frames until seconds of game time have passed, at least one; the touches are down in the first.</summary>
        public static void Run(float seconds, params Touch[] touches) {
            double end = s_Time + seconds - 1e-6;
            Input.s_Touches = touches;
            if (touches.Length > 0) {
                Input.mousePosition = touches[0].position;
            }
            do {
                Frame();
                Input.s_Touches = new Touch[0];
            } while (s_Time < end);
        }

        static void Frame() {
            s_Time += FrameTime;
            Time.time = (float)s_Time;
            Lines.Clear();
            Action[] later = s_NextFrame.ToArray();
            s_NextFrame.Clear();
            foreach (Action a in later) {
                a();
            }
            ForEach(mb => {
                if (!mb.m_bStarted) {
                    mb.m_bStarted = true;
                    mb.Call("Start");
                }
            });
            while (s_FixedTime + FixedStep <= s_Time + 1e-9) {
                s_FixedTime += FixedStep;
                Time.time = (float)s_FixedTime;
                Time.deltaTime = (float)FixedStep;
                ForEach(mb => { if (mb.m_bStarted) mb.Call("FixedUpdate"); });
            }
            Time.time = (float)s_Time;
            Time.deltaTime = FrameTime;
            ForEach(mb => { if (mb.m_bStarted) mb.Call("Update"); });
        }

        static void ForEach(Action<MonoBehaviour> call) {
            foreach (GameObject go in GameObject.s_Scene.ToArray()) {
                foreach (Component c in go.m_Components.ToArray()) {
                    if (c is MonoBehaviour mb && mb.m_bAwake && go.activeInHierarchy) {
                        call(mb);
                    }
                }
            }
        }

        /// <summary>Empties the scene and restarts time, input and the devices, so that each test builds its own.</summary>
        public static void Clear() {
            GameObject.s_Scene.Clear();
            s_Time = s_FixedTime = 0;
            Time.time = 0;
            s_NextFrame.Clear();
            Lines.Clear();
            Input.s_Touches = new Touch[0];
            Input.mousePosition = Vector3.zero;
            AudioSource.Played.Clear();
            AndroidJavaClass.s_Activity = null;
        }

        /// <summary>Sets a public field of one of the object's components from text, as the inspector does.</summary>
        public static bool SetField(GameObject go, string field, string value) {
            foreach (Component c in go.m_Components) {
                if (SetField(c, field, value)) {
                    return true;
                }
            }
            return false;
        }

        internal static bool SetField(Component c, string field, string value) {
            System.Reflection.FieldInfo f = c.GetType().GetField(field);
            if (f == null) {
                return false;
            }
            Type t = f.FieldType;
            f.SetValue(c, t.IsEnum ? Enum.Parse(t, value) : Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture));
            return true;
        }
    }

    public static class Time {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input {
        internal static Touch[] s_Touches = new Touch[0];
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
        /// <summary>Follows the first touch, as Unity does on a phone.</summary>
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color) {
            Engine.Lines.Add(new Vector3[] { start, end });
        }
    }

    public static class Random {
        static System.Random s_Rand = new System.Random();

        /// <summary>From min up to, but not including, max.</summary>
        public static int Range(int min, int max) {
            return max <= min ? min : s_Rand.Next(min, max);
        }

        public static void InitState(int seed) {
            s_Rand = new System.Random(seed);
        }
    }
}
