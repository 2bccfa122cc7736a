// Stand-in for the Unity engine's cameras and physics: Screen, Camera (perspective), Physics.Raycast against BoxColliders.
namespace UnityEngine {
    public static class Screen {
        /// <summary>
        /// The screen is fixed at 720x1280 here, while Unity's Screen reports the real display or
        /// window size.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    /// <summary>A perspective camera at its transform's position, turned by its Euler angles; fieldOfView is vertical.</summary>
    public class Camera : Component {
        public float fieldOfView = 60f;

        float HalfH { get { return (float)System.Math.Tan(fieldOfView * System.Math.PI / 360); } }
        float HalfW { get { return HalfH * Screen.width / Screen.height; } }

        public Ray ViewportPointToRay(Vector3 pos) {
            Vector3 dir = transform.Dir(new Vector3((pos.x * 2 - 1) * HalfW, (pos.y * 2 - 1) * HalfH, 1));
            return new Ray(transform.position, dir);
        }

        public Ray ScreenPointToRay(Vector3 pos) {
            return ViewportPointToRay(new Vector3(pos.x / Screen.width, pos.y / Screen.height));
        }

        public Vector3 WorldToScreenPoint(Vector3 pos) {
            Vector3 d = pos - transform.position;
            float z = Vector3.Dot(d, transform.Dir(new Vector3(0, 0, 1)));
            float x = Vector3.Dot(d, transform.Dir(new Vector3(1, 0, 0))) / (z * HalfW);
            float y = Vector3.Dot(d, transform.Dir(new Vector3(0, 1, 0))) / (z * HalfH);
            return new Vector3((x + 1) / 2 * Screen.width, (y + 1) / 2 * Screen.height, z);
        }
    }

    /// <summary>An axis-aligned box at its transform's position.</summary>
    public class BoxCollider : Component {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit {
        public Vector3 point;
        public float distance;
    }

    public static class Physics {
        /// <summary>The nearest hit within maxDistance on a box of an active object whose layer is in layerMask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            bool found = false;
            foreach (GameObject go in GameObject.s_Scene) {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) {
                    continue;
                }
                // The box sits at the object's position plus center only; Unity's BoxCollider also
                // turns and scales with the transform.
                Vector3 c = go.transform.position + box.center;
                float near = 0, far = best;
                for (int i = 0; i < 3 && near <= far; i++) {
                    float lo = c[i] - box.size[i] / 2, hi = c[i] + box.size[i] / 2;
                    if (System.Math.Abs(ray.direction[i]) < 1e-6f) {
                        if (ray.origin[i] < lo || ray.origin[i] > hi) {
                            near = far + 1;
                        }
                        continue;
                    }
                    float t1 = (lo - ray.origin[i]) / ray.direction[i], t2 = (hi - ray.origin[i]) / ray.direction[i];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far) {
                    best = near;
                    found = true;
                    hitInfo.point = ray.origin + ray.direction * near;
                    hitInfo.distance = near;
                }
            }
            return found;
        }
    }
}
