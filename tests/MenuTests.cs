/*
 * Drives the menu, level select, quit screen and pause menu through taps, Escape and button
 * presses. It checks scene changes, links, saved progress, ads, the loading fade, ranks and the
 * music player. Most scene changes come within 0.6 seconds, which the waits cover.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuOpensLinksResetsProgressAndPlays()
    {
        PlayerPrefs.SetInt("SavedLevel1", 1);
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer", Run("tap MenuButton_03"));
        Run("tap MenuButton_05");
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
        // The load starts between 0.4 and 0.6 seconds after the tap, so after 0.4 seconds the
        // scene is still the menu.
        Run("tap MenuButton_01", "wait 0.4");
        Assert.Equal("menu", Scene);
        Run("wait 0.2");
        Assert.Equal("levelselect", Scene);
    }

    [Fact]
    public void EscapeInTheMenuOpensTheQuitScreen()
    {
        Run("escape", "wait 0.6");
        Assert.Equal("quit", Scene);
    }

    [Fact]
    public void LevelSelectShowsAnInterstitialAndOpensTheLevel()
    {
        Open("levelselect");
        // The interstitial shows on the way from the level select into scene1.
        Assert.Contains("Interstitial shown", Run("tap MenuButton_01", "wait 0.6"));
        Assert.Equal("scene1", Scene);
    }

    [Fact]
    public void EscapeInTheLevelSelectGoesBackToTheMenu()
    {
        Open("levelselect");
        Run("escape", "wait 0.6");
        Assert.Equal("menu", Scene);
    }

    [Fact]
    public void ALockGoesOnceThePreviousLevelIsSavedAndTheOthersTakeTheTap()
    {
        PlayerPrefs.SetInt("SavedLevel1", 1);
        Open("levelselect");
        // With level 1 saved, only the lock of level 2 is lifted, and level 3 stays locked.
        Assert.False(Find("Lock_02").activeSelf);
        Assert.True(Find("Lock_03").activeSelf);
        // A tap on a locked level's button loads nothing.
        Run("tap MenuButton_03", "wait 0.6");
        Assert.Equal("levelselect", Scene);
    }

    [Fact]
    public void QuitScreenOpensALinkGoesBackAndQuits()
    {
        Open("quit");
        Assert.Contains("Open URL: http://games.example/redirect.html", Run("tap MenuButton_07"));
        Run("tap MenuButton_02", "wait 0.6");
        Assert.Equal("menu", Scene);
        Open("quit");
        Assert.Contains("Application quit", Run("tap MenuButton_01"));
        // Application.Quit sets Engine.Quit, which ends Program's read loop.
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void EscapePausesALevelAndThePauseMenuButtonsWork()
    {
        Open("scene1");
        Assert.Contains("Interstitial shown", Run("escape"));
        // Pausing sets timeScale to 0 and shows the pause menu, and continuing restores it to 1.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Find("PauseMenu").activeSelf);
        Run("press gameContinue");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Find("PauseMenu").activeSelf);
        Run("escape", "press replay", "wait 0.1");
        // Replay reloads scene1, whose gameManager.Awake sets timeScale back to 1.
        Assert.Equal(("scene1", 1f), (Scene, Time.timeScale));
        Run("press nextlevel");
        Assert.Equal("scene2", Scene);
        Run("press home");
        Assert.Equal("menu", Scene);
    }

    [Fact]
    public void NextLevelAfterTheLastIsAnErrorAndTheSceneStays()
    {
        Open("scene18");
        // No scene is registered after scene18, so Engine.Load only writes the error and the scene
        // stays.
        Assert.Contains("couldn't be loaded", Run("press nextlevel"));
        Assert.Equal("scene18", Scene);
    }

    [Fact]
    public void TheLoadingOverlayFadesInOnceAMenuSetsCanFade()
    {
        Material overlay = Script<Renderer>("NowLoading").material;
        Run("wait 0.2");
        Assert.Equal(0f, overlay.color.a);
        Run("tap MenuButton_01", "wait 0.25");
        // nowLoading raises alpha by deltaTime/0.5 each frame, so a full fade takes half a second.
        // About 0.25 seconds of fading leaves it near 0.5, inside the range.
        Assert.InRange(overlay.color.a, 0.4f, 0.9f);
        Run("wait 0.3");
        // canFade is static and outlives the scene, so it is false here only because a reset such
        // as nowLoading.Awake cleared it.
        Assert.False(nowLoading.canFade);
    }

    [Fact]
    public void ReklamScriptShowsTheLoadedInterstitialThenLoadsTheNext()
    {
        // The empty Run clears the output, so only the two shows are counted. The second call
        // shows an ad only if the first loaded the next one.
        Run();
        ReklamScript.InsterstitialGoster();
        ReklamScript.InsterstitialGoster();
        Assert.Equal(2, Regex.Matches(output.ToString(), "Interstitial shown").Count);
    }

    [Theory]
    [InlineData(3999, 0, "Soldier [lvl 0]")]
    [InlineData(4000, 1, "Private [lvl 1]")]
    [InlineData(20000, 5, "General [lvl 5]")]
    public void RankFollowsExperience(int experience, int rankIndex, string currentRank)
    {
        // 4000 is the first experience value that gives rank 1, and 3999 stays at rank 0.
        rankManager.updateRankState(experience);
        Assert.Equal((rankIndex, currentRank), (PlayerPrefs.GetInt("rankIndex"), PlayerPrefs.GetString("currentRank")));
    }

    [Fact]
    public void OneMusicPlayerLivesThroughEveryScene()
    {
        Run("tap MenuButton_01", "wait 0.6", "escape", "wait 0.6");
        Assert.Equal("menu", Scene);
        // Returning to the menu must not add a second player, so exactly one musicPlayerStatic
        // survives the scene changes.
        Assert.Single(Engine.Objects, o => o.name == "musicPlayerStatic");
    }
}
