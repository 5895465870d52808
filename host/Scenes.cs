using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

/// <summary>
/// Builds the scenes in code, as the engine would load them from scene files: blank objects
/// named as the scripts look them up, with the children and components that the scripts reach.
/// </summary>
public static class Scenes
{
    /// <summary>GameManager's fields whose object goes by another name, the one Action_Btn_F matches.</summary>
    static readonly Dictionary<string, string> Renamed = new Dictionary<string, string>
    {
        ["PizzaPoint_"] = "Pizza", ["OlivePoint_"] = "OlivePoint", ["RicePoint_"] = "Rice", ["VegitablePoint"] = "VegPoint",
        ["RiceBottle"] = "RiceBottel", ["RiceBottlePoint"] = "RiceBottelPoint", ["Dhkan"] = "dhkan", ["DhkanPoint"] = "DhaknaPoint",
        ["PastaChickenBoil"] = "PastaBoilChicken", ["pasta_"] = "pasta",
    };

    /// <summary>What the player can walk into: each has a Collider and children 0 to 3.</summary>
    static readonly HashSet<string> Stations = new HashSet<string>
    {
        "TruckDoor", "Shop", "Pizza", "OlivePoint", "BoilChicken", "Bottel", "BottelPoint", "PizzaMaking", "BakePizza", "BakePoint",
        "Rice", "VegPoint", "SaltPoint", "RiceBottel", "RiceBottelPoint", "dhkan", "DhaknaPoint", "PastaBoilChicken", "pasta",
        "PastaBottel", "PastaBottelPoint", "salt", "PastaSaltPoint", "tast", "PizzaReady", "PastaReady", "RiceReady", "door",
    };

    static readonly HashSet<string> Animated = new HashSet<string> { "Player", "Veg", "Oven", "TruckChef", "TipPanel", "StockPanel", "Stash", "door" };

    /// <summary>Shown at the start; every other plain object starts hidden.</summary>
    static readonly HashSet<string> Shown = new HashSet<string>
    {
        "Pizza", "Rice", "pasta", "Player", "Truck", "TimerCanvas", "RunBtn", "FreecashBtn", "Enevirnment", "PlayerCam",
        "Shop", "TruckDoor", "door", "Stash", "TipPanel", "PastaReady", "RiceReady",
    };

    /// <summary>UI elements that start hidden; the others start shown.</summary>
    static readonly HashSet<string> HiddenUI = new HashSet<string> { "CuttingSlider", "OvenTimerSlider", "PanTimerSlider", "pesyPlus" };

    static readonly Dictionary<string, int> ChildCounts = new Dictionary<string, int> { ["StockPanel"] = 3, ["PizzaReady"] = 1 };

    /// <summary>Builds the named scene in place of the current one; false if it is not one of this code's.</summary>
    public static bool Build(string scene)
    {
        if (scene != "Game" && scene != "LevelSelection") return false;
        Engine.Clear();
        if (scene == "Game") BuildGame(); else BuildLevelSelection();
        return true;
    }

    /// <summary>Of the objects of that name, depth first from the roots, the first shown one, else the first; null if none.</summary>
    public static GameObject Find(string name)
    {
        var found = Engine.Roots.SelectMany(root => Named(root.transform, name)).ToList();
        return found.FirstOrDefault(named => named.activeInHierarchy) ?? found.FirstOrDefault();
    }

    static IEnumerable<GameObject> Named(Transform at, string name)
    {
        var below = Enumerable.Range(0, at.childCount).SelectMany(i => Named(at.GetChild(i), name));
        return at.gameObject.name == name ? below.Prepend(at.gameObject) : below;
    }

    /// <summary>A trigger hit: the object's scripts get OnTriggerEnter with the other's collider; a hidden other causes none.</summary>
    public static void Touch(GameObject target, GameObject other)
    {
        if (other.activeInHierarchy) target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    static GameObject Make(string name, Transform parent = null, bool active = false, int children = 0)
    {
        var made = new GameObject(name);
        if (parent != null) made.transform.SetParent(parent);
        for (int i = 0; i < children; i++)
        {
            Make(i.ToString(), made.transform);
        }
        made.SetActive(active);
        return made;
    }

    static void BuildGame()
    {
        var holder = Make("GameManager", active: true);
        var game = holder.AddComponent<GameManager>();
        var cutscene = Make("StartCutscene");
        holder.AddComponent<TimelineController>().timelines = new[] { cutscene };

        // One loop over the public fields fills them, as the engine does from the scene file. The food
        // triggers are the sale points' children, so the unread `food` field stays empty.
        foreach (var field in typeof(GameManager).GetFields().Where(f => !f.IsStatic))
        {
            string name = Renamed.TryGetValue(field.Name, out var other) ? other : field.Name;
            if (field.FieldType == typeof(GameObject) && name != "food")
            {
                field.SetValue(game, MakeGameObject(name));
            }
            else if (typeof(Behaviour).IsAssignableFrom(field.FieldType) && field.FieldType != typeof(Animator))
            {
                var parent = name == "slider" || name == "ProgressText" ? game.LoadingPanel.transform : null;
                var ui = Make(name, parent, !HiddenUI.Contains(name));
                field.SetValue(game, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(ui, null));
            }
            else if (field.FieldType == typeof(Transform))
            {
                field.SetValue(game, Make(name).transform);
            }
        }
        game.PlayerAnim = game.Player.GetComponent<Animator>();
        game.Player.AddComponent<PlayerConditioner>();

        game.Truck.AddComponent<Rigidbody>();
        game.Truck.AddComponent<TruckConditioner>();
        for (int i = 0; i < 2; i++)
        {
            Make(i.ToString(), game.Truck.transform, true).AddComponent<Animator>();
        }

        game.SalePointsOye = Enumerable.Range(0, 3).Select(i => Make("SalePoint" + i, active: true, children: 11)).ToArray();
        for (int i = 0; i < 3; i++)
        {
            for (int c = 0; c < 11; c++)
            {
                game.SalePointsOye[i].transform.GetChild(c).position = new Vector3(100 * (i + 1), 0, c);
            }
            // Child 8 is the visitors' "food" trigger, out for the first visitor; child 9 the "wapis" trigger.
            foreach (var (child, name) in new[] { (8, "food"), (9, "wapis") })
            {
                var trigger = game.SalePointsOye[i].transform.GetChild(child).gameObject;
                trigger.name = name;
                trigger.AddComponent<Collider>();
                trigger.SetActive(child == 8);
            }
        }

        var counterItems = Enumerable.Range(0, 3).Select(i => Make("CounterItem" + i)).ToArray();
        game.ParkRandomPPl = Enumerable.Range(0, 5).Select(i => MakeVisitor("Visitor" + i, counterItems)).ToArray();
        game.ParkRandomPPl[0].SetActive(true);

        for (int i = 0; i < 9; i++)
        {
            var slot = Make(i.ToString(), game.Stash.transform, true, 1);
            slot.AddComponent<Collider>();
            slot.transform.position = new Vector3(i, 0, 0);
            Make(i.ToString(), game.Ingrediants.transform).transform.position = new Vector3(i, 10, 0);
        }

        foreach (var name in new[] { "PastaReady", "RiceReady", "door", "TruckDoor", "Shop" })
        {
            MakeGameObject(name);
        }

        game.TimerCanvas.AddComponent<TimerChecker>().Timertxt = Make("Timertxt", game.TimerCanvas.transform, true).AddComponent<Text>();
        game.FadePanel.AddComponent<fade>();
        game.PlayerCam.AddComponent<CamfarAdj>();
        game.PlayerCam.AddComponent<lookat>().target = game.Player.transform;
        game.PlayerCam.transform.position = new Vector3(0, 5, -10);
    }

    /// <summary>A plain object for a GameManager field or a named station, with what the scripts reach on it.</summary>
    static GameObject MakeGameObject(string name)
    {
        var made = Make(name, active: Shown.Contains(name), children: Stations.Contains(name) ? 4 : ChildCounts.GetValueOrDefault(name));
        if (Stations.Contains(name) || name == "Player") made.AddComponent<Collider>();
        if (Animated.Contains(name)) made.AddComponent<Animator>();
        return made;
    }

    static GameObject MakeVisitor(string name, GameObject[] counterItems)
    {
        var visitor = Make(name);
        visitor.AddComponent<Animator>();
        visitor.AddComponent<AICharacterControl>();
        var orders = Make("Orders", visitor.transform, true, 3);
        Make("Held", visitor.transform, true, 3);
        var ai = visitor.AddComponent<AIConditioner>();
        ai.things = Enumerable.Range(0, 3).Select(i => orders.transform.GetChild(i).gameObject).ToArray();
        ai.shopItems = counterItems;
        return visitor;
    }

    static void BuildLevelSelection()
    {
        var holder = Make("LevelSelection", active: true);
        var selection = holder.AddComponent<LevelSelection>();
        selection.loading = Make("Loading");
        selection.LoadingText = Make("LoadingText", selection.loading.transform, true).AddComponent<Text>();
        selection.slider = Make("slider", selection.loading.transform, true).AddComponent<Slider>();
        selection.levels = Make("levels", active: true).transform;
        var buttons = Make("Buttons", selection.levels, true);
        for (int i = 0; i < 10; i++)
        {
            Make("Level" + i, buttons.transform, true).AddComponent<Button>().interactable = false;
        }
    }
}
