/*
 * Checks the timed scenery of scene1: the siren plane, the wave circle, drifting clouds, the
 * stone, a material's first colour, and time standing still while the pause menu is shown.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SceneryTests : Play
{
    public SceneryTests() => Open("scene1");

    [Fact]
    public void TheSirenPlaneSoundsOnceBlinksAndGoesAfterSevenAndAHalfSeconds()
    {
        Material plane = Script<Renderer>("SirenPlane").material;
        float alpha = plane.color.a;
        Engine.Run(0.5f);
        Assert.NotEqual(alpha, plane.color.a);
        Assert.InRange(plane.color.a, 0f, 0.4f);
        // The plane is still there after 7.4 seconds and gone by 7.6, which brackets 7.5 seconds.
        Engine.Run(6.9f);
        Assert.True(InScene("SirenPlane"));
        Engine.Run(0.2f);
        Assert.False(InScene("SirenPlane"));
        Assert.Single(Regex.Matches(output.ToString(), "Sound: siren"));
    }

    [Fact]
    public void TheWaveCircleGoesOnceItsTargetIsGoneFromThreeSecondsOn()
    {
        Run("wait 2");
        Assert.False(InScene("Stone"));
        Assert.True(InScene("WaveCircle"));
        // The stone is gone by 2 seconds, but the circle stays until its 3 seconds have passed.
        Run("wait 1.1");
        Assert.False(InScene("WaveCircle"));
    }

    [Fact]
    public void CloudsDriftAndAreRemovedPastTwentyFive()
    {
        Transform cloud = Find("Cloud").transform;
        float x = cloud.position.x;
        Run("wait 1");
        Assert.True(cloud.position.x > x);
        // Placed just under 25, the cloud drifts past it within a second and is removed.
        cloud.position = new Vector3(24.99f, 3, 6);
        Run("wait 1");
        Assert.False(InScene("Cloud"));
    }

    [Fact]
    public void AMaterialStartsWhite()
    {
        Assert.Equal(new Color(1, 1, 1, 1), Script<Renderer>("Cloud").material.color);
    }

    [Fact]
    public void AStoneIsRemovedAfterEightTenthsOfASecond()
    {
        Run("wait 0.7");
        Assert.True(InScene("Stone"));
        Run("wait 0.2");
        Assert.False(InScene("Stone"));
    }

    [Fact]
    public void TimeStandsStillWhileTimestopIsThere()
    {
        // Showing the pause menu sets timeScale to 0. Engine.Frame then adds step times 0 to
        // Time.time each frame, so the time stays fixed.
        Find("PauseMenu").SetActive(true);
        Run("wait 0.1");
        float time = Time.time;
        Run("wait 1");
        Assert.Equal((0f, time), (Time.timeScale, Time.time));
    }
}
