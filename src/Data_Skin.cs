/// <summary>
/// A skin from Config/Skin. It is earned once CurCnt tasks reach NeedCnt.
/// </summary>
[System.Serializable]
public class Data_Skin {
    public int ID;
    public string SkinName;
    public int CurCnt;
    public int NeedCnt;
}
