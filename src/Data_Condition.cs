/// <summary>
/// One condition's count so far, nCondition, and its maximum, MaxCondition.
/// </summary>
public class Data_Condition {
    public int nCondition;
    public int MaxCondition;
}
