/// <summary>
/// The stores the game ships to. The BW entries are numbered builds of one store.
/// </summary>
public enum Game_Platform {
    Type_Sogou,
    Type_Xiaomi,
    Type_HuaWei,
    Type_Oppo,
    Type_360,
    Type_QQ,
    Type_Vivo,
    Type_SanXing,
    Type_IOS,
    Type_BW1,
    Type_BW2,
    Type_BW3,
    Type_BW4,
    Type_BW5,
    Type_BW6,
    Type_BW7,
    Type_BW8,
    Type_BW9,
    Type_BW10,
}
