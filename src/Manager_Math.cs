using UnityEngine;

public class Manager_Math : MonoBehaviour {
    private static Manager_Math _meInstance;
    public static Manager_Math _Instance {
        get {
            return _meInstance;
        }
    }

    void Awake() {
        _meInstance = this;
    }

    /// <summary>
    /// The Unity layer index: 5 is Unity's own UI layer, 8 the first user layer.
    /// </summary>
    public int GetLayer(Layer_Object layer) {
        if (layer == Layer_Object.Layer_UI) {
            return 5;
        }
        return 8;
    }

    /// <summary>
    /// The one-based colour level of power n. Powers past the last colour start again at the first.
    /// </summary>
    public int GetBallLV(int n) {
        return (n - 1) % Const_Data.ColList.Length + 1;
    }
}
