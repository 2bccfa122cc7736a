/// <summary>
/// Ball kinds; Max follows the real kinds, so its value, 2, is their count.
/// </summary>
public enum Type_Ball {
    Type_Normal,
    Type_Flash,
    Max,
}
