/*
 * Base for scene tests: each test starts from a cleared save, builds a scene and advances it by
 * frames through Engine.Run. Clicks and touches each run one frame afterwards, so the next assert
 * sees their effect. The Cook helpers chain Step and Hold calls in a fixed order of stations and
 * waits, and GoOut leaves on a sales trip.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty save and builds its scene with the start's own code, then
/// drives it with the calls that the typed commands make: SendMessage, trigger hits and frames.
/// </summary>
public abstract class SceneTest
{
    /// <summary>
    /// Three dish names, matching the CookPizza, CookRice and CookPasta helpers.
    /// </summary>
    protected static readonly string[] Dishes = { "Pizza", "Rice", "Pasta" };

    protected SceneTest()
    {
        // PlayerPrefs and Time.timeScale are global and tests run one at a time, so resetting both
        // here keeps one test from seeing another's save or time scale.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
    }

    protected static GameManager Game => GameManager.instance;

    protected static void Save(params (string key, int value)[] saved)
    {
        foreach (var (key, value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
    }

    protected static void Start(string scene = "Game")
    {
        // Fails the test if the scene cannot be built, then runs one frame so the scene's start-up
        // code has run before any assert.
        Assert.True(Scenes.Build(scene));
        Wait(1f / Engine.FramesPerSecond);
    }

    protected static GameObject Find(string name) => Scenes.Find(name);

    protected static void Click(string method, object argument = null, string target = "GameManager")
    {
        // The optional argument reaches the named method, as the level number does for PlayLevel.
        Find(target).SendMessage(method, argument);
        Wait(1f / Engine.FramesPerSecond);
    }

    protected static void Touch(string target, string other)
    {
        // Reports a trigger hit between the two named objects, then runs one frame.
        Scenes.Touch(Find(target), Find(other));
        Wait(1f / Engine.FramesPerSecond);
    }

    protected static void Wait(float seconds) => Engine.Run(seconds);

    protected static bool Shown(string name) => Find(name).activeSelf;

    protected static string Label(string name) => Find(name).GetComponent<Text>().text;

    protected static bool Anim(string name, string flag) => Find(name).GetComponent<Animator>().GetBool(flag);

    /// <summary>Walks into a station and presses the action button, then waits.</summary>
    protected static void Step(string station, float seconds = 0)
    {
        Touch("Player", station);
        Click("Action_Btn_F");
        Wait(seconds);
    }

    protected static void Hold(float seconds)
    {
        // Sends cutting_ and lets the given seconds pass; the Cook helpers use 11 seconds for each
        // cutting step.
        Click("cutting_");
        Wait(seconds);
    }

    protected static void CookPizza()
    {
        // Stations and waits must come in this order, and each Step first moves the player onto
        // its station.
        Step("Pizza");
        Step("OlivePoint");
        Hold(11);
        Step("BoilChicken");
        Hold(11);
        Step("Bottel");
        Step("BottelPoint", 5);
        Step("PizzaMaking", 7);
        Step("BakePizza");
        Step("BakePoint", 21);
    }

    protected static void CookRice()
    {
        Step("Rice");
        Step("VegPoint");
        Hold(11);
        Step("SaltPoint", 3);
        Step("RiceBottel");
        Step("RiceBottelPoint", 5);
        Step("dhkan");
        Step("DhaknaPoint", 21);
    }

    protected static void CookPasta()
    {
        Step("pasta");
        Step("PastaBoilChicken");
        Hold(11);
        Step("PastaBottel");
        Step("PastaBottelPoint", 5);
        Step("salt");
        Step("PastaSaltPoint", 3);
        Step("tast", 3);
    }

    /// <summary>Through the truck door and out on a sales trip.</summary>
    protected static void GoOut()
    {
        Step("TruckDoor");
        Click("WantToGoYesBtn");
    }

    /// <summary>
    /// The sale point at the game's current randomPPlnbr index in SalePointsOye.
    /// </summary>
    protected static Transform SalePoint => Game.SalePointsOye[Game.randomPPlnbr].transform;
}
