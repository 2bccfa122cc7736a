/*
 * Checks the task cycle on scenes seeded by Play.Offered, so that a chosen task id is offered at
 * start. The tests cover which merges count, how time and shot limits fail a task, what success
 * records, and when CreateNewTask may offer another task. Merges are reported through Play.Merge,
 * as the ball code would report them. Progress is read from the condition count, the task text and
 * the task bar.
 */
using UnityEngine;
using Xunit;

public class TaskTests {
    [Fact]
    public void TimeTask_OfferedAtStart_RunsFromTheFirstShot_AndFailsOnTheTickAfterItsLimit() {
        Play.Offered(1);
        Assert.Equal("在30秒内合成5次", UI_Task._Instance.TaskText.text);
        // A merge before the first shot is not counted and the panel stays hidden; the task runs
        // from the shot.
        Play.Merge(1);
        Assert.False(UI_Main._Instance.TaskPanel.activeSelf);

        Play.Shot();
        Play.Merge(1);
        Play.Merge(2);
        Assert.Equal(2, Play.Count(Type_Condition.Type_Combine));
        // At 30.9 seconds the task is still shown with an empty bar; it fails only on the tick
        // after, at 31.9.
        Engine.Run(30.9f);
        Assert.True(UI_Main._Instance.TaskPanel.activeSelf);
        Assert.Equal(0f, UI_Main._Instance.TaskBar.fillAmount, 3);
        Engine.Run(1f);
        Assert.False(UI_Main._Instance.TaskPanel.activeSelf);
        Assert.Null(Play.Task.CurTask);
    }

    [Fact]
    public void ColourAndFlashTasks_CountOnlyTheMergesTheirTextNames() {
        Play.Offered(3);
        string text = UI_Task._Instance.TaskText.text;
        // level is the one-based position in ColList of the colour that the task text names.
        int level = System.Array.FindIndex(Const_Data.ColList, c => text.Contains(c)) + 1;
        Play.Shot();
        // Merges of every other colour are ignored.
        for (int col = 1; col <= Const_Data.ColList.Length; col++) {
            if (col != level) {
                Play.Merge(col);
            }
        }
        Play.Merge(level);
        Play.Merge(level);
        Assert.Equal(2, Play.Count(Type_Condition.Type_Combine));
        // The third merge of the named colour completes the task.
        Play.Merge(level);
        Assert.Null(Play.Task.CurTask);

        Play.Offered(5);
        Assert.Equal("合成3次闪光球", UI_Task._Instance.TaskText.text);
        Play.Shot();
        Play.Merge(1);
        // Only the flash merge counts, not the plain one.
        Play.Merge(1, Type_Ball.Type_Flash);
        Assert.Equal(1, Play.Count(Type_Condition.Type_Combine));
    }

    [Fact]
    public void NextTargetTask_EndsWhenThePowerReachesTheMaximum() {
        Play.Offered(6);
        Play.Shot();
        // Power 6 is below the maximum; 8 reaches it and completes the task, giving skin 1 one
        // count.
        Manager_Task._Instance.RefreshTask(Type_Condition.Type_DestPower, 6, 0, Type_Ball.Max);
        Assert.NotNull(Play.Task.CurTask);
        Manager_Task._Instance.RefreshTask(Type_Condition.Type_DestPower, 8, 0, Type_Ball.Max);
        Assert.Null(Play.Task.CurTask);
        Assert.Equal(1, Manager_Game._Instance.MePlayer.GetSkin(1).CurCnt);
    }

    [Fact]
    public void ShotTask_FailsOnItsLastShot_WithoutItsMerges() {
        Play.Offered(2);
        // This merge comes before the first shot, and no other follows until after the ninth shot,
        // so the task ends up with one merge of its three.
        Play.Merge(1);
        for (int i = 0; i < 9; i++) {
            Play.Shot();
        }
        Play.Merge(1);
        // With nine of ten shots spent, the bar shows 0.1.
        Assert.Equal(0.1f, UI_Main._Instance.TaskBar.fillAmount, 3);
        // The tenth shot fails the task, and skin 1 gains nothing.
        Play.Shot();
        Assert.False(UI_Main._Instance.TaskPanel.activeSelf);
        Assert.Null(Play.Task.CurTask);
        Assert.Equal(0, Manager_Game._Instance.MePlayer.GetSkin(1).CurCnt);
    }

    [Fact]
    public void Success_RecordsTheSkinsCount_AndLeavesRoomForANewTask() {
        Play.Offered(2);
        Play.Shot();
        for (int i = 0; i < 3; i++) {
            Play.Merge(1);
        }
        // Three merges after a shot complete task 2 and add one count to skin 1.
        Assert.Equal(1, Manager_Game._Instance.MePlayer.GetSkin(1).CurCnt);
        Assert.Equal("任务完成 1/火焰 1/3", UI_Task._Instance.TaskText.text);
        Assert.False(UI_Main._Instance.TaskPanel.activeSelf);
        bool offered = false;
        // CreateNewTask offers a task at random, so it gets up to 50 tries.
        for (int i = 0; i < 50 && !offered; i++) {
            offered = Manager_Task._Instance.CreateNewTask();
        }
        Assert.True(offered);
    }

    [Fact]
    public void NoNewTask_WhileOneIsActive_OrWhenNoSkinIsLeft() {
        Play.Offered(2);
        Data_Task offered = Play.Task.CurTask;
        for (int i = 0; i < 50; i++) {
            // While a task is active, every try fails and the same task stays.
            Assert.False(Manager_Task._Instance.CreateNewTask());
        }
        Assert.Same(offered, Play.Task.CurTask);

        // With skins 1 to 3 all at their needed count and the task cleared, no task can be
        // offered.
        for (int id = 1; id <= 3; id++) {
            Data_Skin skin = Manager_Game._Instance.MePlayer.GetSkin(id);
            skin.CurCnt = skin.NeedCnt;
        }
        Manager_Task._Instance.ClearTask();
        for (int i = 0; i < 50; i++) {
            Assert.False(Manager_Task._Instance.CreateNewTask());
        }
    }
}
