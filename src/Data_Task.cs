/// <summary>
/// One challenge from Config/Task. TaskCondition holds Type_Condition values, each with its target at the same
/// index of TaskValue; TaskDesc's placeholders are filled from TaskValue.
/// </summary>
[System.Serializable]
public class Data_Task {
    public int ID;
    public int[] TaskCondition;
    public int[] TaskValue;
    public string TaskDesc;
}
