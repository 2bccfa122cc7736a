/*
 * Builds a static table from Game_Platform values to Data_GamePlatform records and looks records
 * up by platform. Each record is made from an ID string plus a list of NoticeID strings.
 * InitConstData gives nine platforms eight NoticeID strings each, and Type_BW1 to Type_BW10 one
 * each. The table is static, so all instances share it for the life of the app domain, and
 * GetPlatformData returns null until InitConstData has run.
 */
using System.Collections.Generic;
using UnityEngine;

public class Notice_File : MonoBehaviour {
    /// <summary>
    /// Each platform appears at most once, since Dictionary.Add rejects a key that is already
    /// present.
    /// </summary>
    private static Dictionary<Game_Platform, Data_GamePlatform> m_PlatformList = new Dictionary<Game_Platform, Data_GamePlatform>();
    /// <summary>
    /// Must run once before any lookup. A second call throws ArgumentException at the first Add,
    /// because the static table already holds that key, and leaves the table as it was.
    /// </summary>
    public static void InitConstData() {
        //搜狗
        {
            // The constructor takes the platform and its ID string; the NoticeID strings are
            // appended after construction.
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_Sogou, "APP_ID_SOGOU");

            // List order is kept, so index 0 holds the _1 string and index 7 the _8 string.
            dGame.NoticeID.Add("AD_SLOT_SOGOU_1");
            dGame.NoticeID.Add("AD_SLOT_SOGOU_2");
            dGame.NoticeID.Add("AD_SLOT_SOGOU_3");
            dGame.NoticeID.Add("AD_SLOT_SOGOU_4");
            dGame.NoticeID.Add("AD_SLOT_SOGOU_5");
            dGame.NoticeID.Add("AD_SLOT_SOGOU_6");
            dGame.NoticeID.Add("AD_SLOT_SOGOU_7");
            dGame.NoticeID.Add("AD_SLOT_SOGOU_8");

            // Each record is stored only after its list is complete, so a lookup after
            // InitConstData sees the full list.
            m_PlatformList.Add(Game_Platform.Type_Sogou, dGame);
        }
        //小米
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_Xiaomi, "APP_ID_XIAOMI");

            dGame.NoticeID.Add("AD_SLOT_XIAOMI_1");
            dGame.NoticeID.Add("AD_SLOT_XIAOMI_2");
            dGame.NoticeID.Add("AD_SLOT_XIAOMI_3");
            dGame.NoticeID.Add("AD_SLOT_XIAOMI_4");
            dGame.NoticeID.Add("AD_SLOT_XIAOMI_5");
            dGame.NoticeID.Add("AD_SLOT_XIAOMI_6");
            dGame.NoticeID.Add("AD_SLOT_XIAOMI_7");
            dGame.NoticeID.Add("AD_SLOT_XIAOMI_8");

            m_PlatformList.Add(Game_Platform.Type_Xiaomi, dGame);
        }
        //华为
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_HuaWei, "APP_ID_HUAWEI");

            dGame.NoticeID.Add("AD_SLOT_HUAWEI_1");
            dGame.NoticeID.Add("AD_SLOT_HUAWEI_2");
            dGame.NoticeID.Add("AD_SLOT_HUAWEI_3");
            dGame.NoticeID.Add("AD_SLOT_HUAWEI_4");
            dGame.NoticeID.Add("AD_SLOT_HUAWEI_5");
            dGame.NoticeID.Add("AD_SLOT_HUAWEI_6");
            dGame.NoticeID.Add("AD_SLOT_HUAWEI_7");
            dGame.NoticeID.Add("AD_SLOT_HUAWEI_8");

            m_PlatformList.Add(Game_Platform.Type_HuaWei, dGame);

        }
        //oppo
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_Oppo, "APP_ID_OPPO");

            dGame.NoticeID.Add("AD_SLOT_OPPO_1");
            dGame.NoticeID.Add("AD_SLOT_OPPO_2");
            dGame.NoticeID.Add("AD_SLOT_OPPO_3");
            dGame.NoticeID.Add("AD_SLOT_OPPO_4");
            dGame.NoticeID.Add("AD_SLOT_OPPO_5");
            dGame.NoticeID.Add("AD_SLOT_OPPO_6");
            dGame.NoticeID.Add("AD_SLOT_OPPO_7");
            dGame.NoticeID.Add("AD_SLOT_OPPO_8");

            m_PlatformList.Add(Game_Platform.Type_Oppo, dGame);

        }
        //360
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_360, "APP_ID_360");

            dGame.NoticeID.Add("AD_SLOT_360_1");
            dGame.NoticeID.Add("AD_SLOT_360_2");
            dGame.NoticeID.Add("AD_SLOT_360_3");
            dGame.NoticeID.Add("AD_SLOT_360_4");
            dGame.NoticeID.Add("AD_SLOT_360_5");
            dGame.NoticeID.Add("AD_SLOT_360_6");
            dGame.NoticeID.Add("AD_SLOT_360_7");
            dGame.NoticeID.Add("AD_SLOT_360_8");

            m_PlatformList.Add(Game_Platform.Type_360, dGame);

        }
        //腾讯
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_QQ, "APP_ID_QQ");

            dGame.NoticeID.Add("AD_SLOT_QQ_1");
            dGame.NoticeID.Add("AD_SLOT_QQ_2");
            dGame.NoticeID.Add("AD_SLOT_QQ_3");
            dGame.NoticeID.Add("AD_SLOT_QQ_4");
            dGame.NoticeID.Add("AD_SLOT_QQ_5");
            dGame.NoticeID.Add("AD_SLOT_QQ_6");
            dGame.NoticeID.Add("AD_SLOT_QQ_7");
            dGame.NoticeID.Add("AD_SLOT_QQ_8");

            m_PlatformList.Add(Game_Platform.Type_QQ, dGame);

        }
        //vivo
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_Vivo, "APP_ID_VIVO");

            dGame.NoticeID.Add("AD_SLOT_VIVO_1");
            dGame.NoticeID.Add("AD_SLOT_VIVO_2");
            dGame.NoticeID.Add("AD_SLOT_VIVO_3");
            dGame.NoticeID.Add("AD_SLOT_VIVO_4");
            dGame.NoticeID.Add("AD_SLOT_VIVO_5");
            dGame.NoticeID.Add("AD_SLOT_VIVO_6");
            dGame.NoticeID.Add("AD_SLOT_VIVO_7");
            dGame.NoticeID.Add("AD_SLOT_VIVO_8");

            m_PlatformList.Add(Game_Platform.Type_Vivo, dGame);

        }
        //三星
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_SanXing, "APP_ID_SANXING");

            dGame.NoticeID.Add("AD_SLOT_SANXING_1");
            dGame.NoticeID.Add("AD_SLOT_SANXING_2");
            dGame.NoticeID.Add("AD_SLOT_SANXING_3");
            dGame.NoticeID.Add("AD_SLOT_SANXING_4");
            dGame.NoticeID.Add("AD_SLOT_SANXING_5");
            dGame.NoticeID.Add("AD_SLOT_SANXING_6");
            dGame.NoticeID.Add("AD_SLOT_SANXING_7");
            dGame.NoticeID.Add("AD_SLOT_SANXING_8");

            m_PlatformList.Add(Game_Platform.Type_SanXing, dGame);

        }
        //IOS
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_IOS, "APP_ID_IOS");

            dGame.NoticeID.Add("AD_SLOT_IOS_1");
            dGame.NoticeID.Add("AD_SLOT_IOS_2");
            dGame.NoticeID.Add("AD_SLOT_IOS_3");
            dGame.NoticeID.Add("AD_SLOT_IOS_4");
            dGame.NoticeID.Add("AD_SLOT_IOS_5");
            dGame.NoticeID.Add("AD_SLOT_IOS_6");
            dGame.NoticeID.Add("AD_SLOT_IOS_7");
            dGame.NoticeID.Add("AD_SLOT_IOS_8");

            m_PlatformList.Add(Game_Platform.Type_IOS, dGame);

        }
        //爸妈1
        {
            // The Type_BW entries carry a single NoticeID, so index 0 is the only valid index for
            // them.
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW1, "APP_ID_BW1");

            dGame.NoticeID.Add("AD_SLOT_BW1_1");

            m_PlatformList.Add(Game_Platform.Type_BW1, dGame);
        }
        //爸妈2
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW2, "APP_ID_BW2");

            dGame.NoticeID.Add("AD_SLOT_BW2_1");

            m_PlatformList.Add(Game_Platform.Type_BW2, dGame);
        }
        //爸妈3
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW3, "APP_ID_BW3");

            dGame.NoticeID.Add("AD_SLOT_BW3_1");

            m_PlatformList.Add(Game_Platform.Type_BW3, dGame);
        }
        //爸妈4
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW4, "APP_ID_BW4");

            dGame.NoticeID.Add("AD_SLOT_BW4_1");

            m_PlatformList.Add(Game_Platform.Type_BW4, dGame);
        }
        //爸妈5
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW5, "APP_ID_BW5");

            dGame.NoticeID.Add("AD_SLOT_BW5_1");

            m_PlatformList.Add(Game_Platform.Type_BW5, dGame);
        }
        //爸妈6
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW6, "APP_ID_BW6");

            dGame.NoticeID.Add("AD_SLOT_BW6_1");

            m_PlatformList.Add(Game_Platform.Type_BW6, dGame);
        }

        //爸妈7
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW7, "APP_ID_BW7");

            dGame.NoticeID.Add("AD_SLOT_BW7_1");

            m_PlatformList.Add(Game_Platform.Type_BW7, dGame);
        }

        //爸妈8
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW8, "APP_ID_BW8");

            dGame.NoticeID.Add("AD_SLOT_BW8_1");

            m_PlatformList.Add(Game_Platform.Type_BW8, dGame);
        }

        //爸妈9
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW9, "APP_ID_BW9");

            dGame.NoticeID.Add("AD_SLOT_BW9_1");

            m_PlatformList.Add(Game_Platform.Type_BW9, dGame);
        }

        //爸妈10
        {
            Data_GamePlatform dGame = new Data_GamePlatform(Game_Platform.Type_BW10, "APP_ID_BW10");

            dGame.NoticeID.Add("AD_SLOT_BW10_1");

            m_PlatformList.Add(Game_Platform.Type_BW10, dGame);
        }
    }

    /// <summary>
    /// Returns the record for a platform, or null when the platform is not in the table or
    /// InitConstData has not run. The record is returned by reference, so changes to it show in
    /// later lookups.
    /// </summary>
    public static Data_GamePlatform GetPlatformData(Game_Platform _Game) {
        if (m_PlatformList.ContainsKey(_Game)) {
            return m_PlatformList[_Game];
        }
        return null;
    }
}
