/*
 * Draws, each frame, the outline where the view camera's four viewport corners meet the
 * upward-facing plane through the origin, found by casting rays onto a Plane.
 */
using UnityEngine;

public class Test : MonoBehaviour {
    public Camera viewCamera;

    // Update is called once per frame
    void Update() {
        Vector3[] corners;
        if (GetPlaneCorners(Vector3.up, Vector3.zero, viewCamera, out corners)) {
            Debug.DrawLine(corners[0], corners[1], Color.red);
            Debug.DrawLine(corners[1], corners[2], Color.red);
            Debug.DrawLine(corners[2], corners[3], Color.red);
            Debug.DrawLine(corners[3], corners[0], Color.red);
        }
    }

    public static bool GetPlaneCorners(Vector3 normal, Vector3 planePoint, Camera camera, out Vector3[] corners) {
        var plane = new Plane(normal, planePoint);

        return GetPlaneCorners(ref plane, camera, out corners);
    }

    public static bool GetPlaneCorners(ref Plane plane, Camera camera, out Vector3[] corners) {
        var ray0 = camera.ViewportPointToRay(new Vector3(0, 0, 1));
        var ray1 = camera.ViewportPointToRay(new Vector3(1, 0, 1));
        var ray2 = camera.ViewportPointToRay(new Vector3(0, 1, 1));
        var ray3 = camera.ViewportPointToRay(new Vector3(1, 1, 1));

        corners = new Vector3[4];

        // Rays are solved in the order 0, 1, 3, 2 so the corners run around the edge instead of
        // crossing. The && stops at the first miss and leaves later corners at zero, and any miss
        // returns false, as when a corner looks above the horizon.
        if (GetRayPlaneIntersection(ref plane, ray0, out corners[0]) &&
            GetRayPlaneIntersection(ref plane, ray1, out corners[1]) &&
            GetRayPlaneIntersection(ref plane, ray3, out corners[2]) &&
            GetRayPlaneIntersection(ref plane, ray2, out corners[3])) {
            return true;
        }

        return false;
    }

    public static bool GetRayPlaneIntersection(ref Plane plane, Ray ray, out Vector3 intersection) {
        float distance = 0;

        // Plane.Raycast is false for a ray parallel to the plane or pointing away from it. Only a
        // hit at distance zero or more is kept; anything else yields Vector3.zero and false.
        if (!plane.Raycast(ray, out distance)) {
            intersection = Vector3.zero;
            return false;
        }
        else if (distance >= 0) {
            intersection = ray.origin + ray.direction.normalized * distance;
            return true;
        }

        intersection = Vector3.zero;
        return false;
    }

    public static bool GetRayPlaneIntersection(Vector3 normal, Vector3 planePoint, Ray ray, out Vector3 intersection) {
        var plane = new Plane(normal, planePoint);

        return GetRayPlaneIntersection(ref plane, ray, out intersection);
    }
}
