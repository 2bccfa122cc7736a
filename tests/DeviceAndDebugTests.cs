/*
 * Checks the phone bridge, the analytics start, the ad table, the camera's ground geometry and the
 * scale replay. Each test builds a fresh scene through Play or new Scene and steps it with
 * Engine.Run. The device code and the vibrations are read back from the stub activity, so no phone
 * is needed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DeviceAndDebugTests {
    [Fact]
    public void DeviceCode_ArrivesAfterStart_AndTheShakeButtonVibratesOnlyWhileOn() {
        Play.Start();
        // Start asks for the device code, but the stub answers only on the following frame, so the
        // code is still empty here.
        Assert.Equal("", Manager_Vib._Instance.PhoneCode);
        // This second frame runs the queued answer, which reaches Manager_Vib through the object
        // named Manager.
        Engine.Run(0);
        Assert.Equal(System.Environment.MachineName, Manager_Vib._Instance.PhoneCode);

        // GetStatic hands back the one shared activity, the same object on which the game's own
        // calls count shakes.
        AndroidJavaObject phone = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        Button shake = GameObject.Find("ShakeBtn").GetComponent<Button>();
        // With bShakeOn still false, a click must not vibrate.
        shake.onClick.Invoke();
        Assert.Equal(0, phone.shakeCount);
        Manager_Vib._Instance.bShakeOn = true;
        shake.onClick.Invoke();
        Assert.Equal(1, phone.shakeCount);
    }

    [Fact]
    public void Analytics_StartsWithTheInspectorsChannel() {
        // The scene is built without running a frame, so the channel can be changed before the
        // first frame reads it.
        new Scene();
        Manager_UM._Instance.strChannel = "xiaomi";
        Engine.Run(0);
        Assert.Equal("xiaomi", Umeng.GA.ChannelId);
        Assert.Equal("YOUR_UMENG_APP_KEY", Umeng.GA.AppKey);
    }

    [Fact]
    public void AdTable_GivesTheAppIdAndSlots_OfAStoreAndOfABWEntry() {
        // Before InitConstData fills the table, a lookup gives null.
        Assert.Null(Notice_File.GetPlatformData(Game_Platform.Type_Oppo));
        Notice_File.InitConstData();
        Data_GamePlatform oppo = Notice_File.GetPlatformData(Game_Platform.Type_Oppo);
        Assert.Equal("APP_ID_OPPO", oppo.AppID);
        // Eight slots, the last of them at index 7.
        Assert.Equal(8, oppo.NoticeID.Count);
        Assert.Equal("AD_SLOT_OPPO_8", oppo.NoticeID[7]);
        Data_GamePlatform bw = Notice_File.GetPlatformData(Game_Platform.Type_BW10);
        Assert.Equal("APP_ID_BW10", bw.AppID);
        Assert.Equal(new[] { "AD_SLOT_BW10_1" }, bw.NoticeID);
    }

    [Fact]
    public void VisibleGround_OfACameraLookingDown_AndNoHitForARayParallelOrPointingAway() {
        Play.Start();
        Assert.Equal(4, Engine.Lines.Count);
        Vector3[] corners;
        Camera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        // The camera sees the ground as a rectangle centred on the origin, 6.5 wide and about 11.5
        // deep, with its corners in the order checked below.
        Assert.True(Test.GetPlaneCorners(Vector3.up, Vector3.zero, cam, out corners));
        Assert.Equal("(-3.25, 0.00, -5.77)", corners[0].ToString());
        Assert.Equal("(3.25, 0.00, -5.77)", corners[1].ToString());
        Assert.Equal("(3.25, 0.00, 5.77)", corners[2].ToString());
        Assert.Equal("(-3.25, 0.00, 5.77)", corners[3].ToString());

        Vector3 hit;
        // A ray parallel to the plane, and a ray that starts above the plane and points away from
        // it, both give no hit.
        Assert.False(Test.GetRayPlaneIntersection(Vector3.up, Vector3.zero, new Ray(Vector3.up, new Vector3(1, 0, 0)), out hit));
        Assert.False(Test.GetRayPlaneIntersection(Vector3.up, Vector3.zero, new Ray(Vector3.up, Vector3.up), out hit));
    }

    [Fact]
    public void ScaleFromReplay_StartsAtVVec_AndEndsAtTheScaleItHad() {
        Play.Start();
        testitween tw = GameObject.Find("testitween").GetComponent<testitween>();
        tw.vVec = new Vector3(0.5f, 2f, 1f);
        // Setting bStart asks for a replay on the next frame. That frame clears the flag and jumps
        // the scale to vVec at once.
        tw.bStart = true;
        Engine.Run(0);
        Assert.False(tw.bStart);
        Assert.Equal("(0.50, 2.00, 1.00)", tw.transform.localScale.ToString());
        // Halfway through the tween the scale has left vVec; after the full time it is back at (1,
        // 1, 1).
        Engine.Run(tw.fTime / 2);
        Assert.NotEqual("(0.50, 2.00, 1.00)", tw.transform.localScale.ToString());
        Engine.Run(tw.fTime);
        Assert.Equal("(1.00, 1.00, 1.00)", tw.transform.localScale.ToString());
    }
}
