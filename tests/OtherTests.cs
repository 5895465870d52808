/*
 * Drives the built scenes through the SceneTest helpers to check the free-cash countdown, level
 * selection, the fade panel and the follow camera. Each test starts from an empty save, so
 * anything read back from PlayerPrefs was written by the scene code during that test's own frames.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OtherTests : SceneTest
{
    /// <summary>
    /// Looked up again on each use, so it reads the component of whichever TimerCanvas the latest
    /// Start built.
    /// </summary>
    static TimerChecker Timer => Find("TimerCanvas").GetComponent<TimerChecker>();

    [Fact]
    public void FreeCashTimerCountsDownAndSavesEveryFrame()
    {
        Start();
        Assert.Equal(1, PlayerPrefs.GetInt("TimerDone"));
        Wait(61);
        Assert.Equal("0:1:58", Label("Timertxt"));
        // After 61 seconds the saved remaining time already agrees with the label, so the save
        // happens during frames and not only on exit.
        Assert.Equal(119, PlayerPrefs.GetFloat("RemaningTime"), 0);
        var saved = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("Timer"), CultureInfo.InvariantCulture));
        // The Timer key holds DateTime.ToBinary as an invariant-culture string, and a stamp within
        // five seconds of now shows it is rewritten while the countdown runs.
        Assert.InRange((DateTime.Now - saved).TotalSeconds, 0, 5);
    }

    [Fact]
    public void TimerSubtractsTheTimeTheProgramWasClosedAndCompletesAtZero()
    {
        // With 100 seconds left and the program closed 30 seconds ago, the start subtracts the
        // gap: 100 - 30 = 70.
        PlayerPrefs.SetFloat("RemaningTime", 100);
        PlayerPrefs.SetString("Timer", DateTime.Now.AddSeconds(-30).ToBinary().ToString());
        Start();
        Assert.Equal(70, Timer.remaningTime, 0);

        // Here the 30-second gap is larger than the 20 seconds left, so the timer completes during
        // the start: the canvas is hidden and TimerDone and the remaining time are both 0.
        PlayerPrefs.SetFloat("RemaningTime", 20);
        PlayerPrefs.SetString("Timer", DateTime.Now.AddSeconds(-30).ToBinary().ToString());
        Start();
        Assert.False(Shown("TimerCanvas"));
        Assert.Equal(0, PlayerPrefs.GetInt("TimerDone"));
        Assert.Equal(0, PlayerPrefs.GetFloat("RemaningTime"));

        // With the remaining time at 0, the next start shows the canvas again and counts from the
        // full Timer value.
        Start();
        Assert.True(Shown("TimerCanvas"));
        Assert.Equal(Timer.Timer, Timer.remaningTime, 0);
    }

    [Fact]
    public void TimerFreeCashNeedsTheInternet()
    {
        Start();
        Wait(1);
        Application.internetReachability = NetworkReachability.NotReachable;
        Click("Free_Cash", target: "TimerCanvas");
        Assert.True(Shown("NotConToInternetPanel"));
        // Without a connection the claim is refused and cash stays at 350.
        Assert.Equal(350, PlayerPrefs.GetInt("cash"));

        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        // Sent directly rather than through Click, so no frame runs before the asserts. Cash rises
        // by 300, from 350 to 650.
        Find("TimerCanvas").SendMessage("Free_Cash");
        Assert.Equal(650, PlayerPrefs.GetInt("cash"));
        Assert.Equal("650$", Label("CashText"));
        Assert.Equal(0, PlayerPrefs.GetInt("TimerDone"));

        // Claimed while counting: the saved time stays cleared and the next start counts afresh.
        Wait(1);
        Assert.Equal(0, PlayerPrefs.GetFloat("RemaningTime"));
        Assert.False(Shown("TimerCanvas"));
        Start();
        Assert.Equal(Timer.Timer, Timer.remaningTime, 0);
    }

    [Fact]
    public void LevelSelectionUnlocksUpToTheSavedLevelAndLoadsTheChosenOne()
    {
        // UnlockedLevel 2 enables the buttons up to Level2 and leaves Level3 locked.
        Save(("UnlockedLevel", 2));
        Start("LevelSelection");
        Assert.True(Find("Level2").GetComponent<Button>().interactable);
        Assert.False(Find("Level3").GetComponent<Button>().interactable);

        // Level 4 goes straight to PlayLevel, which skips the locked buttons. It is stored as
        // CurentLevel, and the loading panel starts at 33%.
        Click("PlayLevel", 4, "LevelSelection");
        Assert.Equal(4, PlayerPrefs.GetInt("CurentLevel"));
        Assert.True(Shown("Loading"));
        Assert.Equal("33%", Label("LoadingText"));
        Assert.Equal(0.33f, Find("slider").GetComponent<Slider>().value, 2);
        // A fifteenth of a second is enough for loading to finish and the Game scene to open.
        Wait(1f / 15);
        Assert.Equal("Game", Engine.LoadedScene);

        Start("LevelSelection");
        Click("BackButton", target: "LevelSelection");
        Wait(1f / 15);
        Assert.Equal("Menu", Engine.LoadedScene);
    }

    [Fact]
    public void FadeHidesItsObjectOnlyOnceAfterItFirstShows()
    {
        Start();
        Find("FadePanel").SetActive(true);
        // The panel is still shown at 2.4 seconds and hidden by 2.6. After it is turned on again
        // it stays shown past 3 seconds, so the hide runs only once.
        Wait(2.4f);
        Assert.True(Shown("FadePanel"));
        Wait(0.2f);
        Assert.False(Shown("FadePanel"));
        Find("FadePanel").SetActive(true);
        Wait(3);
        Assert.True(Shown("FadePanel"));
    }

    [Fact]
    public void CameraFacesThePlayerEveryFrame()
    {
        Start();
        // The player moves before a single frame passes, and exact rotation equality requires the
        // camera to turn fully within that frame.
        Game.Player.transform.position = new Vector3(3, 0, 4);
        Wait(1f / Engine.FramesPerSecond);
        var camera = Game.PlayerCam.transform;
        Assert.Equal(Quaternion.LookRotation(new Vector3(3, -5, 14)), camera.rotation);
    }
}
