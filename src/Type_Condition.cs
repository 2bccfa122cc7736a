/// <summary>
/// What a challenge counts. Config/Task stores these as 0 to 5, so the order is fixed.
/// </summary>
public enum Type_Condition {
    Type_TimeLimit,
    Type_ShotLimit,
    Type_Combine,
    Type_DestPower,
    Type_Col,
    Type_FlashBall,
}
