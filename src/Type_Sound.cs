/// <summary>
/// Each sound effect loads the prefab Resources "Sound/&lt;name&gt;".
/// </summary>
public enum Type_Sound {
    Type_Shot,
    Max,
}
