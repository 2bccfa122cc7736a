/// <summary>
/// Layer kinds, UI objects or ground, which Manager_Math.GetLayer turns into layer numbers.
/// </summary>
public enum Layer_Object {
    Layer_UI,
    Layer_Ground,
}
