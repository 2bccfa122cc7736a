/*
 * Checks how touches turn the aiming line and fire, how a touch that starts over the TestUI panel
 * is ignored, and how screen points map to the ground. The asserted angles fit a turn of 60
 * degrees per half width in pixels, 360 by default, capped at 60 either way.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TouchTests {
    /// <summary>
    /// The aiming line's yaw, asserted as a signed angle, so a left turn is negative.
    /// </summary>
    static float Angle { get { return Ctr_Line._Instance.transform.localEulerAngles.y; } }

    [Fact]
    public void Drag_TurnsTheLineByItsHorizontalDistance_AndRelease_FiresOnce() {
        Play.Offered(2);
        Play.Touch(TouchPhase.Began, 300, 600);
        // A move of 180 pixels to the right gives 30 degrees; the vertical move plays no part.
        Play.Touch(TouchPhase.Moved, 480, 100);
        Assert.Equal(30f, Angle, 3);
        // Moving -500 pixels from the start would give about -83 degrees, which is held at -60.
        Play.Touch(TouchPhase.Moved, -200, 600);
        Assert.Equal(-60f, Angle, 3);
        Assert.Empty(AudioSource.Played);
        // Only the release fires: one shot is counted and one sound plays.
        Play.Touch(TouchPhase.Ended, -200, 600);
        Assert.Equal(1, Play.Count(Type_Condition.Type_ShotLimit));
        Assert.Single(AudioSource.Played);
    }

    [Fact]
    public void Touch_BeginningOverTheTestUIPanel_NeitherTurnsNorFires() {
        Play.Offered(2);
        // At y 1200 the touch lies over the TestUI panel, so the whole touch is ignored.
        Play.Touch(TouchPhase.Began, 360, 1200);
        Play.Touch(TouchPhase.Moved, 700, 600);
        Play.Touch(TouchPhase.Ended, 700, 600);
        Assert.Equal(0f, Angle);
        Assert.Empty(AudioSource.Played);
        Assert.False(UI_Main._Instance.TaskPanel.activeSelf);
    }

    [Fact]
    public void GetHitPosAndGetZ_GiveTheGroundUnderAScreenPoint() {
        Play.Start();
        // The screen's right edge at mid height meets the ground at x 3.248, the edge of the
        // camera's view.
        Vector3 p = Manager_Touch._Instance.GetHitPos(new Vector2(720, 640));
        Assert.Equal(3.248f, p.x, 3);
        Assert.Equal(0f, p.y, 3);
        Assert.Equal(0f, p.z, 3);
        Assert.Equal(10f, Manager_Touch._Instance.GetZ(new Vector2(360, 640)), 3);
        // A point far off the screen gives a z of 0.
        Assert.Equal(0f, Manager_Touch._Instance.GetZ(new Vector2(360, 1280 * 20)));
    }

    [Theory]
    [InlineData("180", 30f)]
    [InlineData("abc", 15f)]
    public void TestUI_SetsTheHalfWidthFromANumber_AndClosesEitherWay(string text, float angle) {
        Play.Start();
        GameObject.Find("TestUI/Input").GetComponent<InputField>().text = text;
        GameObject.Find("TestUI/OK").GetComponent<Button>().onClick.Invoke();
        Assert.Null(GameObject.Find("TestUI"));
        Play.Touch(TouchPhase.Began, 300, 600);
        Play.Touch(TouchPhase.Moved, 390, 600);
        Assert.Equal(angle, Angle, 3);
    }
}
