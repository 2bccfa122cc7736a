using System.Collections.Generic;

/// <summary>
/// One store's ad app ID and its ad slot IDs.
/// </summary>
public class Data_GamePlatform {
    public Game_Platform Platform;
    public string AppID;
    public List<string> NoticeID = new List<string>();

    public Data_GamePlatform(Game_Platform platform, string appId) {
        Platform = platform;
        AppID = appId;
    }
}
