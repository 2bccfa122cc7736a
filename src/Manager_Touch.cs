/*
 * Turns the first touch into aiming and shooting. A touch whose press hits a UI-layer collider is
 * ignored until it ends. A drag rotates the aim line by the horizontal distance from the press
 * point, and lifting the finger shoots. Cameras and the canvas are looked up once by path or tag
 * and cached, and two helpers raycast screen points onto the ground layer.
 */
using UnityEngine;

public class Manager_Touch : MonoBehaviour {
    private static Manager_Touch _meInstance;
    public static Manager_Touch _Instance {
        get {
            return _meInstance;
        }
    }

    Camera m_UICamera;
    Camera m_WorldCamera;
    public RectTransform CanvasRect {
        get {
            if (m_UICanvas == null) {
                m_UICanvas = GameObject.Find("GUIRoot/Canvas_UI").GetComponent<RectTransform>();
            }
            return m_UICanvas;
        }
    }

    public Camera WorldCamera {
        get {
            if (m_WorldCamera == null) {
                m_WorldCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
            }
            return m_WorldCamera;
        }
    }

    public Camera UICamera {
        get {
            if (m_UICamera == null) {
                m_UICamera = GameObject.Find("GUIRoot/Canvas_UI/Camera_UI").GetComponent<Camera>();
            }
            return m_UICamera;
        }
    }
    int m_UILayer;
    int m_GroundLayer;
    RectTransform m_UICanvas;

    /// <summary>
    /// 射线
    /// </summary>
    Ray ray;
    /// <summary>
    /// 射线碰撞
    /// </summary>
    RaycastHit hit;

    void Awake() {
        _meInstance = this;
    }

    void Start () {
        // Layer indices become bit masks for Physics.Raycast; layer 5 gives 32.
        m_UILayer = 1 << Manager_Math._Instance.GetLayer(Layer_Object.Layer_UI);
        m_GroundLayer = 1 << Manager_Math._Instance.GetLayer(Layer_Object.Layer_Ground);
    }

    Vector3 m_vDownPos;
    Vector3 m_vDragPos;

    public bool bTest;
    /// <summary>
    /// Casts from the UI camera through Input.mousePosition, not the touch position, and reports
    /// any hit on the UI layer within 1000 units.
    /// </summary>
    bool IsInUI() {
        ray = UICamera.ScreenPointToRay(Input.mousePosition);
        //通过射线碰撞获取碰撞处的坐标
        if (Physics.Raycast(ray, out hit, 1000f, m_UILayer)) {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Decided at TouchPhase.Began and kept for the whole gesture, so a press that starts on UI
    /// never rotates or shoots.
    /// </summary>
    bool bInUI = false;

    /// <summary>
    /// Returns the hit distance along the ray, or 0 on a miss.
    /// </summary>
    public float GetZ(Vector2 vScenePos) {
        ray = WorldCamera.ScreenPointToRay(vScenePos);
        //通过射线碰撞获取碰撞处的坐标
        if (Physics.Raycast(ray, out hit, 100f, m_GroundLayer)) {
            Debug.Log("hit " + hit.point);
            return hit.distance;
        }

        return 0f;
    }

    public Vector3 GetHitPos(Vector2 vScenePos) {
        ray = WorldCamera.ScreenPointToRay(vScenePos);

        if (Physics.Raycast(ray, out hit, 100f, m_GroundLayer)) {
            return hit.point;
        }

        // A miss returns Vector3.zero, which cannot be told apart from a hit at the world origin.
        return Vector3.zero;
    }

    Vector3 TestScreenPosToUIPos() {
        // Returns screen pixels for Root_Dest, with z as its distance from the camera.
        Vector3 sUI = WorldCamera.WorldToScreenPoint(Manager_Game._Instance.Root_Dest.position);
        Debug.Log(sUI);

        return sUI;
    }

    void OnTouch() {
        if (Input.touchCount == 0) {
            return;
        }
        Touch mTouch = Input.GetTouch(0);
        switch (mTouch.phase) {
            case TouchPhase.Began:
                bInUI = IsInUI();
                if (bInUI) {
                    return;
                }
                m_vDownPos = mTouch.position;
                break;
            case TouchPhase.Moved:
                if (bInUI) {
                    return;
                }
                m_vDragPos = mTouch.position;
                // The offset is measured from the press point each time, not from the last move:
                // pressing at x 200 and dragging to 260 passes 60.
                Ctr_Line._Instance.SetRotate(m_vDragPos.x - m_vDownPos.x);
                break;
            // Stationary and Canceled phases do nothing, so a cancelled touch does not shoot,
            // while an ended touch shoots even without a drag.
            case TouchPhase.Ended:
                if (bInUI) {
                    return;
                }
                //发射
                Manager_Game._Instance.ShotBall();
                break;
        }
    }

	void Update () {
        OnTouch();
    }
}
