/*
 * Plays battles in a freshly opened scene1 by tapping bases through the host. It checks selection,
 * troop moves, captures, reach, the win and troop sounds, and its waits give troops time to
 * arrive.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : Play
{
    public BattleTests() => Open("scene1");

    static baseManager Base(string name) => Script<baseManager>(name);

    [Fact]
    public void OwnBaseOnceIsHalfTwiceDoubleWithNeighboursHighlightedAndTheGroundClearsAll()
    {
        Run("tap CapturedBase");
        // CapturedBase holds 20 troops here, so one tap half-selects it and 10 would leave.
        Assert.Equal((true, 10), (Base("CapturedBase").isHalfSelected, Base("CapturedBase").getTotalSelectedUnits()));
        Assert.True(Base("AerialBase").isHighlighted && Base("NeutralBase").isHighlighted);
        Assert.False(Base("EnemyBase").isHighlighted);
        Assert.Equal(Find("CapturedBase").transform.position.x, Find("SelectionCircle").transform.position.x);
        // A second tap on the same base turns the selection to double, so all 20 would leave. The
        // short wait runs more frames before the colour is checked.
        Run("tap CapturedBase", "wait 0.05");
        Assert.Equal((true, 20), (Base("CapturedBase").isDoubleSelected, Base("CapturedBase").getTotalSelectedUnits()));
        Assert.Equal(new Color(0, 1, 0, 1), Script<Renderer>("CapturedBase").material.color);
        Run("tap Ground", "wait 0.05");
        Assert.DoesNotContain(sceneGraph.basesInTheScene, b => Base(b.name).isHalfSelected || Base(b.name).isDoubleSelected || Base(b.name).isHighlighted);
        Assert.Null(globalTouchManager.selectedBase);
        // Cleared bases go back to the colour their Start kept, which is grey for NeutralBase
        // here.
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), Script<Renderer>("NeutralBase").material.color);
    }

    [Fact]
    public void AnotherSideTappedWithNoneSelectedOnlyMovesTheCircle()
    {
        Run("tap EnemyBase", "tap NeutralBase");
        // With nothing selected, the circle stays on EnemyBase after NeutralBase is tapped, and no
        // troop is sent.
        Assert.Same(Find("EnemyBase"), globalTouchManager.selectionCircleTarget);
        Assert.Null(globalTouchManager.selectedBase);
        Assert.False(InScene("Troop(Clone)"));
    }

    [Fact]
    public void TroopsStationInAnOwnBaseAndCaptureABaseTheyOutnumber()
    {
        Run("tap CapturedBase", "tap AerialBase", "wait 3");
        // Half of 20 moves to an own base: 10 stay behind and arrive as 10 more in AerialBase.
        Assert.Equal((10, 20), (Base("CapturedBase").troops, Base("AerialBase").troops));
        Run("tap CapturedBase", "tap CapturedBase", "tap NeutralBase", "wait 3");
        // Two taps select all 20, so CapturedBase empties. NeutralBase turns captured and keeps 5
        // troops after the fight.
        Assert.Equal((0, baseManager.baseSide.captured, 5), (Base("CapturedBase").troops, Base("NeutralBase").baseAlliance, Base("NeutralBase").troops));
    }

    [Fact]
    public void OutOfReachThereIsNoWayAndNothingIsSent()
    {
        // An unreachable target only gives the message, and no troop clone appears.
        Assert.Contains("There is no way!", Run("tap CapturedBase", "tap OutlanderBase", "wait 1"));
        Assert.Equal(20, Base("CapturedBase").troops);
        Assert.False(InScene("Troop(Clone)"));
    }

    [Fact]
    public void AnAerialBaseReachesABaseOffItsPathsAndTooFewTroopsOnlyThinTheDefenders()
    {
        // From AerialBase the same base is reached, but the sent troops only bring its defenders
        // down to 1 and leave its side unchanged.
        Run("tap AerialBase", "tap OutlanderBase", "wait 3");
        Assert.Equal((baseManager.baseSide.outlander, 1), (Base("OutlanderBase").baseAlliance, Base("OutlanderBase").troops));
    }

    [Fact]
    public void CapturingTheLastBaseWinsTheLevelAndStopsTheTaps()
    {
        // The other two sides are set to captured first, so taking NeutralBase leaves no
        // uncaptured base and gameManager's check fires.
        Base("EnemyBase").baseAlliance = Base("OutlanderBase").baseAlliance = baseManager.baseSide.captured;
        Run("tap CapturedBase", "tap NeutralBase", "wait 3");
        Assert.True(gameManager.GameIsFinished);
        // The win stores SavedLevel1 as 1, the key that unlocks the next level in the level
        // select.
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel1"));
        Assert.True(Find("LevelCompleteMenu").activeSelf);
        // Once GameIsFinished is set, taps no longer log a tapped base.
        Assert.DoesNotContain("Tapped base", Run("tap CapturedBase"));
    }

    [Fact]
    public void TroopSoundsFollowSideAndType()
    {
        Run("tap AerialBase", "tap NeutralBase", "wait 0.05");
        AudioSource own = Script<AudioSource>("Troop(Clone)");
        // The test accepts any of the three clips for an own aerial troop.
        Assert.Contains(own.clip.name, new[] { "plane", "taunt_charge", "taunt_forward" });
        Assert.Equal(1f, own.volume);
        // The enemy troop is built by hand from the prefab. One frame runs its Start and Update
        // before the sound is checked.
        GameObject enemy = Object.Instantiate(Base("EnemyBase").troopPrefab, new Vector3(), new Quaternion());
        enemy.GetComponent<troopMover>().troopAlliance = troopMover.troopSide.enemy;
        enemy.GetComponent<troopMover>().target = Find("EnemyBase");
        Engine.Frame();
        AudioSource sound = enemy.GetComponent<AudioSource>();
        // Enemy troops loop the tank sound at half volume.
        Assert.Equal(("tank", 0.5f, true), (sound.clip.name, sound.volume, sound.loop));
    }
}
