/*
 * Checks that shots play pooled sound sources parented to the camera, and that nothing plays when
 * sound is off or a type has no prefab.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests {
    [Fact]
    public void Shots_BuildSourcesUnderTheCamera_ThatReturnToThePoolAfterTheirDelay() {
        Play.Start();
        Manager_Game._Instance.ShotBall();
        Manager_Game._Instance.ShotBall();
        // Two quick shots need two sources, because the first is still in its delay.
        Assert.NotSame(AudioSource.Played[0], AudioSource.Played[1]);
        Transform cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
        Assert.All(AudioSource.Played, s => Assert.Same(cam, s.transform.parent));
        Assert.All(AudioSource.Played, s => Assert.Equal(Type_Sound.Type_Shot, s.GetComponent<Sound_Delay>().MeType));

        // At 0.3 seconds the first two sources are still busy, so a third shot gets a new one.
        Engine.Run(0.3f);
        Manager_Game._Instance.ShotBall();
        Assert.DoesNotContain(AudioSource.Played[2], AudioSource.Played.Take(2));
        // After another second all three have returned, and the next three shots reuse exactly
        // those.
        Engine.Run(1f);
        for (int i = 0; i < 3; i++) {
            Manager_Game._Instance.ShotBall();
        }
        Assert.Equal(AudioSource.Played.Take(3).ToHashSet(), AudioSource.Played.Skip(3).ToHashSet());
    }

    [Fact]
    public void NothingPlays_WhenSoundIsOff_OrTheTypeHasNoPrefab() {
        Play.Start();
        // Type_Sound.Max has no prefab, so this plays nothing; sound is then turned off before the
        // shot.
        Manater_Sound._Instance.PlaySound(Type_Sound.Max);
        Manater_Sound._Instance.bSoundOn = false;
        Manager_Game._Instance.ShotBall();
        Assert.Empty(AudioSource.Played);
    }
}
