/*
 * Runs one side task at a time, tied to a skin picked by GetVipSkinByTask. Task definitions load
 * from a JSON-lines resource in Awake. CreateNewTask picks one at random and builds its conditions
 * and description, and StartTask begins counting. Game events arrive through RefreshTask, and
 * FixedUpdate feeds it one time-limit tick per second for timed tasks. Each event updates the
 * progress display and may end the task through Task_Success or Task_Fail. The task, its
 * conditions and its text live in m_ActTask, and m_RunTask gates all updates, so events before
 * StartTask or after the task ends are dropped.
 */
using UnityEngine;
using System.Collections.Generic;

public class Manager_Task : MonoBehaviour {
    private static Manager_Task _meInstance;
    public static Manager_Task _Instance {
        get {
            return _meInstance;
        }
    }

    /// <summary>
    /// Task definitions keyed by ID. Entries are handed out by reference, so writes to
    /// CurTask.TaskValue change the stored definition until the next write.
    /// </summary>
    private Dictionary<int, Data_Task> m_TaskList = new Dictionary<int, Data_Task>();
    /// <summary>
    /// Holds the active task in CurTask (null while none is set), its per-type condition counters
    /// and its display text.
    /// </summary>
    private Data_Task_Act m_ActTask = new Data_Task_Act();
    public Data_Task_Act ActTask
    {
        get { return m_ActTask; }
    }
    /// <summary>
    /// Text fragments per condition type, filled once in Awake and read through
    /// GetStr_By_Condition.
    /// </summary>
    private Dictionary<Type_Condition, List<string>> m_DescList = new Dictionary<Type_Condition, List<string>>();
    private Dictionary<Type_Condition, List<Data_Condition>> m_Condition = new Dictionary<Type_Condition, List<Data_Condition>>();
    /// <summary>
    /// True when the active task has a time-limit condition; FixedUpdate only ticks while this and
    /// m_RunTask are both set.
    /// </summary>
    private bool m_bCheckTime;
    /// <summary>
    /// Set by StartTask and cleared by Task_Success and Task_Fail; RefreshTask drops every event
    /// while it is false.
    /// </summary>
    private bool m_RunTask;
    /// <summary>
    /// Time of the last counted time-limit tick; it is only the start time until the first tick.
    /// </summary>
    private float m_fStartTime;
    private System.Text.StringBuilder m_strBuild = new System.Text.StringBuilder();
    /// <summary>
    /// Skin ID taken when the task is created, used by Task_Success to look up the skin for the
    /// completion panel.
    /// </summary>
    private int m_nUnlockID;
    void Awake () {
        _meInstance = this;
        List<string> desc = new List<string>();
        desc.Add("在");
        desc.Add("秒内");
        m_DescList.Add(Type_Condition.Type_TimeLimit, desc);

        desc = new List<string>();
        desc.Add("在");
        desc.Add("次射击内");
        m_DescList.Add(Type_Condition.Type_ShotLimit, desc);

        desc = new List<string>();
        desc.Add("合成");
        desc.Add("次");
        m_DescList.Add(Type_Condition.Type_Combine, desc);

        desc = new List<string>();
        desc.Add("解锁下一个目标");
        m_DescList.Add(Type_Condition.Type_DestPower, desc);

        desc = new List<string>();
        desc.Add("球");
        m_DescList.Add(Type_Condition.Type_Col, desc);
        
        desc = new List<string>();
        desc.Add("闪光球");
        m_DescList.Add(Type_Condition.Type_FlashBall, desc);

        // Loading in Awake fills m_TaskList before the Start methods of scene objects run.
        LoadTask();
	}

    /// <summary>
    /// Builds the task text by filling TaskDesc placeholders from TaskValue; only the first colour
    /// or flash-ball condition found supplies the special text.
    /// </summary>
    string GetFormatString() {
        m_strBuild.Length = 0;
        string str = "";
        bool bSpe = false;
        for (int i=0; i<m_ActTask.CurTask.TaskCondition.Length; i++) {
            if (m_ActTask.CurTask.TaskCondition[i] == (int)Type_Condition.Type_Col) {
                // The colour target is rolled here and written into TaskValue and the colour condition,
                // so the colour shown is the colour checked.
                int power = Const_Data.GetRandom(Manager_Game._Instance.m_nMinPower, Manager_Game._Instance.m_nMaxPower - 1);
                // The roll is shifted to a 1-based offset from m_nMinPower before GetBallLV; e.g.
                // with m_nMinPower 2 and a roll of 4, the offset is 2 and GetBallLV(3) gives the
                // target.
                power -= Manager_Game._Instance.m_nMinPower;
                power = Manager_Math._Instance.GetBallLV(power + 1);
                m_ActTask.CurTask.TaskValue[i] = power;
                m_ActTask.m_Condition[Type_Condition.Type_Col][0].MaxCondition = power;
                // The colour name is looked up with the zero-based index power - 1.
                str = Const_Data.GetCol(power - 1);
                bSpe = true;
                break;
            }
            if (m_ActTask.CurTask.TaskCondition[i] == (int)Type_Condition.Type_FlashBall) {
                str = "闪光球";
                bSpe = true;
                break;
            }
        }

        // The placeholder count follows TaskValue.Length. With two values the special text fills
        // {0}; with three or four it fills {1}, whatever index the special condition had, and the
        // other placeholders take the values at their own indices. Lengths of 0 or above 4 give an
        // empty string.
        switch (m_ActTask.CurTask.TaskValue.Length) {
        case 1:
            return string.Format(m_ActTask.CurTask.TaskDesc, m_ActTask.CurTask.TaskValue[0]);
        case 2:
            if (bSpe) {
                return string.Format(m_ActTask.CurTask.TaskDesc, str, m_ActTask.CurTask.TaskValue[1]);
            }
            else {
                return string.Format(m_ActTask.CurTask.TaskDesc, m_ActTask.CurTask.TaskValue[0], m_ActTask.CurTask.TaskValue[1]);
            }
        case 3:
            if (bSpe) {
                return string.Format(m_ActTask.CurTask.TaskDesc, m_ActTask.CurTask.TaskValue[0], str, m_ActTask.CurTask.TaskValue[2]);
            }
            else {
                return string.Format(m_ActTask.CurTask.TaskDesc, m_ActTask.CurTask.TaskValue[0], m_ActTask.CurTask.TaskValue[1], m_ActTask.CurTask.TaskValue[2]);
            }
        case 4:
            if (bSpe) {
                return string.Format(m_ActTask.CurTask.TaskDesc, m_ActTask.CurTask.TaskValue[0], str, m_ActTask.CurTask.TaskValue[2], m_ActTask.CurTask.TaskValue[3]);
            }
            else {
                return string.Format(m_ActTask.CurTask.TaskDesc, m_ActTask.CurTask.TaskValue[0], m_ActTask.CurTask.TaskValue[1], m_ActTask.CurTask.TaskValue[2], m_ActTask.CurTask.TaskValue[3]);
            }
        default:
            return "";
        }
    }

    /// <summary>
    /// Reads Config/Task as UTF-8 with one JSON Data_Task per line, skipping empty lines. A later
    /// line with an existing ID replaces the earlier entry and nothing is cleared first, so a
    /// second call merges into the table. If the resource is missing, the table is left unchanged.
    /// </summary>
    public void LoadTask() {
        TextAsset ta = Resources.Load("Config/Task") as TextAsset;
        if (ta == null) {
            Debug.Log("Skin config is error");
            return;
        }

        string text = System.Text.Encoding.UTF8.GetString(ta.bytes);
        string[] strLines = text.Split(new char[] { '\n' });
        for (int i = 0; i < strLines.Length; i++) {
            if (strLines[i].Equals("")) {
                continue;
            }

            Data_Task dt = JsonUtility.FromJson<Data_Task>(strLines[i]);
            if (m_TaskList.ContainsKey(dt.ID)) {
                m_TaskList[dt.ID] = dt;
            }
            else {
                m_TaskList.Add(dt.ID, dt);
            }
        }
    }

    public Data_Task GetTask(int id) {
        if (m_TaskList.ContainsKey(id)) {
            return m_TaskList[id];
        }

        return null;
    }

    /// <summary>
    /// Returns the fragments for a condition type, or null when Awake registered none for it.
    /// </summary>
    List<string> GetStr_By_Condition(Type_Condition con) {
        if (m_DescList.ContainsKey(con)) {
            return m_DescList[con];
        }

        return null;
    }

    /// <summary>
    /// Returns true only when a new task was set up and shown. It refuses while a task is active,
    /// or on a roll of 1–5 out of 1–9, or when no skin is left to unlock.
    /// </summary>
    public bool CreateNewTask() {
        if (m_ActTask.CurTask != null) {
            return false;
        }
        if (Const_Data.GetRandom(1, 10) < 6) {
            return false;
        }

        m_nUnlockID = Manager_Game._Instance.MePlayer.GetVipSkinByTask();
        if (m_nUnlockID < 0) {
            return false;
        }

        // Flags are reset before the pick, so a failed pick still leaves the timer off and the
        // task stopped.
        m_bCheckTime = false;
        m_RunTask = false;
        // IDs are drawn with GetRandom(1, Count + 1), so this relies on task IDs being numbered
        // from 1 without gaps; a drawn ID with no entry returns false and sets no task.
        int rand = Const_Data.GetRandom(1, m_TaskList.Count + 1);
        if (m_TaskList.ContainsKey(rand)) {
            m_ActTask.CurTask = m_TaskList[rand];
            m_ActTask.ClearCondition();
            if (m_ActTask.CurTask.TaskCondition.Length == 0) {
                return false;
            }
            // TaskCondition and TaskValue are paired by index, so TaskValue must be at least as
            // long. E.g. conditions [TimeLimit, Combine] with values [30, 5] pass 30 to the
            // time-limit condition and 5 to the combine condition, and turn on the per-second
            // timer.
            for (int i = 0; i < m_ActTask.CurTask.TaskCondition.Length; i++) {
                if (m_ActTask.CurTask.TaskCondition[i] == (int)Type_Condition.Type_TimeLimit) {
                    m_bCheckTime = true;
                }
                if (m_ActTask.CurTask.TaskCondition[i] == (int)Type_Condition.Type_DestPower) {
                    // A DestPower condition ignores TaskValue and is given the game's current
                    // m_nMaxPower instead.
                    m_ActTask.InitCondition((Type_Condition)m_ActTask.CurTask.TaskCondition[i], Manager_Game._Instance.m_nMaxPower);
                }
                else {
                    m_ActTask.InitCondition((Type_Condition)m_ActTask.CurTask.TaskCondition[i], m_ActTask.CurTask.TaskValue[i]);
                }
            }
            // The description must be built after InitCondition. GetFormatString rolls the colour
            // target into the condition created here.
            m_ActTask.strDesc = GetFormatString();
            UI_Task._Instance.ShowTask(m_ActTask.strDesc);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Starts counting for the created task. A second call while running is ignored, so the timer
    /// is not restarted; the display is set to progress 1.0 with the description.
    /// </summary>
    public void StartTask() {
        if (m_RunTask) {
            return;
        }

        m_RunTask = true;
        if (m_bCheckTime) {
            m_fStartTime = Time.time;
        }
        UI_Main._Instance.SetTask(1.0f, m_ActTask.strDesc);
    }

    /// <summary>
    /// Ends the task as a failure, which also clears CurTask so CreateNewTask can pick again.
    /// </summary>
    public void ClearTask() {
        Task_Fail();
    }

    /// <summary>
    /// Applies one game event to the running task. Events of a type the task lacks are ignored;
    /// each handled event refreshes the progress display and checks whether the task ends.
    /// </summary>
    public void RefreshTask(Type_Condition CurType, int nValue, int Col, Type_Ball BallType) {
        if (!m_RunTask) {
            return;
        }

        if (!m_ActTask.m_Condition.ContainsKey(CurType)) {
            return;
        }

        switch (CurType) {
            case Type_Condition.Type_TimeLimit:
                if (m_ActTask.m_Condition[CurType].Count>0) {
                    // Each tick adds one regardless of nValue, and the task fails on the first
                    // tick past MaxCondition; with a MaxCondition of 30 it fails on tick 31.
                    m_ActTask.m_Condition[CurType][0].nCondition += 1;
                    UI_Main._Instance.SetTask(m_ActTask.GetProgress(), m_ActTask.strDesc);
                    if (m_ActTask.m_Condition[Type_Condition.Type_TimeLimit][0].nCondition > m_ActTask.m_Condition[Type_Condition.Type_TimeLimit][0].MaxCondition) {
                        Task_Fail();
                        break;
                    }
                }
                break;
            case Type_Condition.Type_Combine:
                // Combines are filtered by the task's special condition. With a colour target,
                // only a combine whose Col equals the rolled level counts; with a flash-ball
                // condition, only flash balls count; otherwise every combine counts.
                if (m_ActTask.m_Condition.ContainsKey(Type_Condition.Type_Col)) {
                    if (Col == m_ActTask.m_Condition[Type_Condition.Type_Col][0].MaxCondition) {
                        m_ActTask.m_Condition[CurType][0].nCondition += 1;
                    }
                }
                else if (m_ActTask.m_Condition.ContainsKey(Type_Condition.Type_FlashBall)) {
                    if (BallType == Type_Ball.Type_Flash) {
                        m_ActTask.m_Condition[CurType][0].nCondition += 1;
                    }
                }
                else {
                    m_ActTask.m_Condition[CurType][0].nCondition += 1;
                }

                UI_Main._Instance.SetTask(m_ActTask.GetProgress(), m_ActTask.strDesc);
                // Reaching the combine target wins at once, even while a shot or time limit is
                // still running.
                if (m_ActTask.m_Condition[CurType][0].nCondition >= m_ActTask.m_Condition[CurType][0].MaxCondition) {  
                    //判断任务是否完成
                    Task_Success();
                }
                break;

            case Type_Condition.Type_ShotLimit:
                // Shots are judged only when the count reaches the limit: the task then succeeds
                // if CheckTaskComplete finds the other targets met, and fails otherwise.
                m_ActTask.m_Condition[CurType][0].nCondition += 1;

                UI_Main._Instance.SetTask(m_ActTask.GetProgress(), m_ActTask.strDesc);
                if (m_ActTask.m_Condition[CurType][0].nCondition >= m_ActTask.m_Condition[CurType][0].MaxCondition) {
                    if (CheckTaskComplete()) {
                        Task_Success();
                    }
                    else {
                        Task_Fail();
                    }
                }
                break;

            case Type_Condition.Type_DestPower:
                // DestPower progress is overwritten with nValue rather than added to, and wins
                // once it reaches MaxCondition.
                m_ActTask.m_Condition[CurType][0].nCondition = nValue;

                UI_Main._Instance.SetTask(m_ActTask.GetProgress(), m_ActTask.strDesc);
                if (m_ActTask.m_Condition[CurType][0].nCondition >= m_ActTask.m_Condition[CurType][0].MaxCondition) {
                    //判断任务是否完成
                    Task_Success();
                }
                break;
        }    
    }

    /// <summary>
    /// Checks the non-empty condition lists in m_ActTask: Combine must have reached its target and
    /// DestPower must equal its target exactly. Other types never block completion, so a task with
    /// neither returns true.
    /// </summary>
    bool CheckTaskComplete() {
        foreach (KeyValuePair<Type_Condition, List<Data_Condition>> kv in m_ActTask.m_Condition) {
            if (kv.Value.Count == 0) {
                continue;
            }
            switch (kv.Key) {
            case Type_Condition.Type_Combine:
                if (kv.Value[0].nCondition < kv.Value[0].MaxCondition) {
                    return false;
                }
                break;
            case Type_Condition.Type_DestPower:
                if (kv.Value[0].nCondition != kv.Value[0].MaxCondition) {
                    return false;
                }
                break;
            }
        }

        return true;
    }

    private void FixedUpdate() {
        if (!m_RunTask || !m_bCheckTime) {
            return;
        }

        // Counts a tick once more than a second has passed, then restarts the interval from now;
        // the overshoot is dropped, so ticks come slightly over a second apart.
        if (Time.time - m_fStartTime > 1.0f) {
            m_fStartTime = Time.time;
            RefreshTask(Type_Condition.Type_TimeLimit, 1, 0, Type_Ball.Max);
        }
    }

    public void UpDateTime() {
    }

    public void UPdateCombineTime() {
    }

    public void UpdateShotCnt(int PowerNum) {
    }

    /// <summary>
    /// Stops the task and shows the completion panel for m_nUnlockID with the skin's CurCnt plus
    /// one and an ID/name label. CurTask stays set on this path, so CreateNewTask keeps refusing
    /// until Task_Fail runs, as through ClearTask; only a missing skin clears it here.
    /// </summary>
    void Task_Success() {
        m_RunTask = false;
        m_bCheckTime = false;
        UI_Main._Instance.HideTask();
        Data_Skin _skin = Manager_Game._Instance.MePlayer.GetSkin(m_nUnlockID);
        if (_skin == null) {
            m_ActTask.CurTask = null;
            return;
        }

        UI_Task._Instance.ShowTaskComplete(_skin.CurCnt + 1, _skin.ID + "/" + _skin.SkinName, m_nUnlockID);
    }

    /// <summary>
    /// Stops counting, hides the task display and clears CurTask; condition counters stay until the
    /// next CreateNewTask calls ClearCondition.
    /// </summary>
    void Task_Fail() {
        m_RunTask = false;
        m_bCheckTime = false;
        UI_Main._Instance.HideTask();
        m_ActTask.CurTask = null;
    }
}
