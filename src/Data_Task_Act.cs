using System.Collections.Generic;

/// <summary>
/// The running challenge: its config, its text and the progress of each of its conditions.
/// </summary>
public class Data_Task_Act {
    public Data_Task CurTask;
    public string strDesc;
    public Dictionary<Type_Condition, List<Data_Condition>> m_Condition = new Dictionary<Type_Condition, List<Data_Condition>>();

    public void ClearCondition() {
        m_Condition.Clear();
    }

    public void InitCondition(Type_Condition type, int max) {
        if (!m_Condition.ContainsKey(type)) {
            m_Condition.Add(type, new List<Data_Condition>());
        }
        Data_Condition dc = new Data_Condition();
        dc.MaxCondition = max;
        m_Condition[type].Add(dc);
    }

    /// <summary>
    /// The share left of the task's limit, its time or else its shot condition: 1 at the start, 0 when used up.
    /// A task with no limit shows 1.
    /// </summary>
    public float GetProgress() {
        foreach (Type_Condition type in new Type_Condition[] { Type_Condition.Type_TimeLimit, Type_Condition.Type_ShotLimit }) {
            if (m_Condition.ContainsKey(type) && m_Condition[type].Count > 0) {
                return 1f - (float)m_Condition[type][0].nCondition / m_Condition[type][0].MaxCondition;
            }
        }
        return 1f;
    }
}
