using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each building its own scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scene as the host does.</summary>
static class Play {
    /// <summary>The scene after its first frame, seeded so that its start offers task id.</summary>
    public static Scene Offered(int id) {
        for (int seed = 0; seed < 1000; seed++) {
            Random.InitState(seed);
            Scene scene = Start();
            if (Task.CurTask != null && Task.CurTask.ID == id) {
                return scene;
            }
        }
        throw new Xunit.Sdk.XunitException("no seed offers task " + id);
    }

    public static Scene Start() {
        Scene scene = new Scene();
        Engine.Run(0);
        return scene;
    }

    public static Data_Task_Act Task { get { return Manager_Task._Instance.ActTask; } }

    public static int Count(Type_Condition type) {
        return Task.m_Condition[type][0].nCondition;
    }

    public static void Touch(TouchPhase phase, float x, float y) {
        Engine.Run(0, new Touch { position = new Vector2(x, y), phase = phase });
    }

    public static void Shot() {
        Touch(TouchPhase.Began, 360, 600);
        Touch(TouchPhase.Ended, 360, 600);
    }

    /// <summary>A merge, as the game's ball code reports it.</summary>
    public static void Merge(int col, Type_Ball type = Type_Ball.Type_Normal) {
        Manager_Task._Instance.RefreshTask(Type_Condition.Type_Combine, 0, col, type);
    }
}
