using UnityEngine;

/// <summary>
/// Holds the range of ball powers, the player's data and the target, fires the ball and asks for a challenge at
/// start.
/// </summary>
public class Manager_Game : MonoBehaviour {
    private static Manager_Game _meInstance;
    public static Manager_Game _Instance {
        get {
            return _meInstance;
        }
    }

    public int m_nMinPower = 1;
    public int m_nMaxPower = 7;
    public Transform Root_Dest;
    private Data_Player m_Player;
    public Data_Player MePlayer {
        get { return m_Player; }
    }

    void Awake() {
        _meInstance = this;
        m_Player = new Data_Player();
    }

    void Start() {
        Manager_Task._Instance.CreateNewTask();
    }

    /// <summary>
    /// The first shot starts an offered task; every shot counts toward a shot limit.
    /// </summary>
    public void ShotBall() {
        if (Manager_Task._Instance.ActTask.CurTask != null) {
            Manager_Task._Instance.StartTask();
        }
        Manager_Task._Instance.RefreshTask(Type_Condition.Type_ShotLimit, 1, 0, Type_Ball.Max);
        Manater_Sound._Instance.PlaySound(Type_Sound.Type_Shot);
    }
}
