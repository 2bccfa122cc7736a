using UnityEngine;

public class Const_Data {
    /// <summary>
    /// The ball colours by level, zero-based.
    /// </summary>
    public static readonly string[] ColList = { "红色", "橙色", "黄色", "绿色", "蓝色", "紫色" };

    /// <summary>
    /// From min up to, but not including, max.
    /// </summary>
    public static int GetRandom(int min, int max) {
        return Random.Range(min, max);
    }

    public static string GetCol(int i) {
        return ColList[i];
    }
}
