// Stand-in for Umeng's analytics SDK: GA keeps and logs the session's key and channel; nothing is sent anywhere.
using UnityEngine;

namespace Umeng {
    public static class GA {
        static bool s_bLog = true;
        public static string AppKey { get; private set; }
        public static string ChannelId { get; private set; }

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) {
            AppKey = appKey;
            ChannelId = channelId;
            if (s_bLog) {
                Debug.Log("analytics started: " + appKey + " / " + channelId);
            }
        }

        public static void SetLogEnabled(bool value) {
            s_bLog = value;
        }
    }
}
