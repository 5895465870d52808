/*
 * Plays the Game scene through the SceneTest helpers. Each test seeds saved values with Save,
 * builds the scene with Start, and then drives it by name with clicks, touches, station steps,
 * holds and waits. It checks the results through PlayerPrefs, label texts, visibility and animator
 * bools. Together the tests fix the game's rules: a new save starts with 350 cash and three of
 * each ingredient, and buying takes the price a little at a time. Each dish consumes its
 * ingredients all at once or not at all, and a street trip sells dishes to visitors and then
 * brings the truck back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void NewSaveStartsWithCashIngredientsAndTheCutsceneUntilGuided()
    {
        // A new save shows the starting cash as "350 $", with a space, and each ingredient as
        // "3X"; the pizza stock starts at "0X".
        Start();
        Assert.Equal(350, PlayerPrefs.GetInt("cash"));
        Assert.Equal(3, PlayerPrefs.GetInt("noodles"));
        Assert.Equal("350 $", Label("CashText"));
        Assert.Equal("3X", Label("ChickenT"));
        Assert.Equal("0X", Label("PizzaStockText"));
        Assert.True(Game.Stash.transform.GetChild(7).GetChild(0).gameObject.activeSelf);
        Assert.True(Shown("TimerCanvas"));
        Assert.True(Shown("StartCutscene"));

        // guide sets gg to 1, so the next Start skips the cutscene; a chicken count saved as 0
        // shows "0X" and hides stash slot 0's icon.
        Click("guide");
        Save(("chicken", 0), ("PastaAmount", 4));
        Start();
        Assert.Equal(1, PlayerPrefs.GetInt("gg"));
        Assert.False(Shown("StartCutscene"));
        Assert.False(Game.Stash.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
        Assert.Equal("0X", Label("ChickenT"));
        Assert.Equal("4X", Label("PastaStockText"));
    }

    [Theory]
    [InlineData("PizzaChickenBtn", "chicken", "ChickenT", 0, 100)]
    [InlineData("PizzaSaltBtn", "salt", "SaltT", 1, 15)]
    [InlineData("PizzaOliveBtn", "olive", "OliveT", 2, 25)]
    [InlineData("PizzaChillyBtn", "chilly", "ChillyT", 3, 25)]
    [InlineData("PizzaCheseBtn", "chese", "CheseT", 4, 75)]
    [InlineData("OnioBTn", "onion", "OnionT", 5, 40)]
    [InlineData("RiceBTn", "rice", "RiceT", 6, 150)]
    [InlineData("NoodlesBTn", "noodles", "NoodlesT", 7, 125)]
    [InlineData("PastaBTn", "pasta", "PastaT", 8, 85)]
    public void BuyingAddsOneAndTakesThePriceWhileTheIconEasesToItsSlot(string button, string key, string label, int slot, int price)
    {
        Start();
        // Slot is the child index shared by Ingrediants and Stash, in the same order as the
        // InlineData rows (chicken 0 through pasta 8).
        var icon = Game.Ingrediants.transform.GetChild(slot);
        float gap = icon.position.y - Game.Stash.transform.GetChild(slot).position.y;
        Click(button);
        // The stock rises to 4 at once, while the cash is taken over the following frames, so it
        // is checked only after a second has passed.
        Assert.Equal(4, PlayerPrefs.GetInt(key));
        Assert.Equal("4X", Label(label));
        Assert.True(icon.gameObject.activeSelf);
        Wait(1);
        Assert.Equal(350 - price, PlayerPrefs.GetInt("cash"));
        // After one second the icon's x already matches its slot, but the y gap is still between
        // 0.1 and half the starting gap, so the easing is not yet finished.
        Assert.Equal(icon.position.x, Game.Stash.transform.GetChild(slot).position.x);
        Assert.InRange(icon.position.y - Game.Stash.transform.GetChild(slot).position.y, 0.1f, gap * 0.5f);
    }

    [Fact]
    public void CashIsTakenFiveAFrameThenOneAFrameToExactlyThePrice()
    {
        Start();
        Click("PizzaSaltBtn");
        // Samples the cash right after the click and then after each of the next 8 frames.
        var seen = new[] { PlayerPrefs.GetInt("cash") }.Concat(Enumerable.Range(0, 8).Select(_ => { Wait(1f / Engine.FramesPerSecond); return PlayerPrefs.GetInt("cash"); }));
        // Salt costs 15: 5 is taken on each of two frames (350 to 345 to 340) and then 1 a frame
        // (339 down to 335), after which the value stays put, giving a total of exactly 15.
        Assert.Equal(new[] { 345, 340, 339, 338, 337, 336, 335, 335, 335 }, seen);
        // Once the counting has run, the label has no space before "$", unlike the "350 $" shown
        // at start.
        Assert.Equal("335$", Label("CashText"));
    }

    [Fact]
    public void BuyingNeedsTheWholePrice()
    {
        // A cash of 99 is one below chicken's price of 100, so the purchase is refused and the
        // chicken count stays 0.
        Save(("cash", 99));
        Start();
        Click("PizzaChickenBtn");
        Assert.True(Shown("NotEnoughCashPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("chicken"));
        Assert.False(Game.Chicken);

        // Cash exactly equal to the price is enough: 100 buys one chicken and leaves 0.
        Save(("cash", 100));
        Click("PizzaChickenBtn");
        Wait(1);
        Assert.Equal(1, PlayerPrefs.GetInt("chicken"));
        Assert.Equal(0, PlayerPrefs.GetInt("cash"));
    }

    [Fact]
    public void TouchingAStationShowsTheActionButtonThatActsOnIt()
    {
        Start();
        Touch("Player", "Shop");
        Assert.True(Shown("ActionBtn"));
        // The touched station is stored as ColOye, and that is what the action button then acts
        // on.
        Assert.Same(Find("Shop"), Game.Player.GetComponent<PlayerConditioner>().ColOye.gameObject);
        Click("Action_Btn_F");
        Assert.True(Shown("ShopPanel"));
        Assert.False(Shown("ActionBtn"));
    }

    [Fact]
    public void PizzaIsCookedStepByStepIntoFiveInStock()
    {
        Start();
        // The pizza step takes cheese from 3 to 2 and leaves onion at 3; onion belongs to rice.
        Step("Pizza");
        Assert.Equal(2, PlayerPrefs.GetInt("chese"));
        Assert.Equal(3, PlayerPrefs.GetInt("onion"));
        Step("OlivePoint");
        Assert.True(Shown("CuttingBtn"));
        // Cutting progress survives a stop: 5 seconds of holding, then a release and a 2-second
        // wait, leaves the slider at 0.5, and 6 more seconds of holding finish it.
        Hold(5);
        Click("Notcutting_");
        Wait(2);
        Assert.Equal(0.5f, Game.CuttingSlider.value, 2);
        Assert.False(Anim("Player", "cutting"));
        Hold(6);
        Assert.False(Shown("OlivePoint"));
        Assert.True(Shown("BoilChicken"));
        Step("BoilChicken");
        Hold(11);
        Assert.True(Shown("Bottel"));
        Step("Bottel");
        Step("BottelPoint", 5);
        Assert.True(Shown("PizzaMaking"));
        Step("PizzaMaking", 7);
        Step("BakePizza");
        Step("BakePoint");
        Assert.True(Shown("OvenTimerSlider"));
        // The oven needs about 21 seconds; the result is a stock of 5 pizzas and the other two
        // dish stations shown again.
        Wait(21);
        Assert.Equal(5, PlayerPrefs.GetInt("PizzaAmount"));
        Assert.Equal("5X", Label("PizzaStockText"));
        Assert.True(Shown("PizzaBackedPanel"));
        Assert.True(Shown("Rice") && Shown("pasta"));
    }

    [Fact]
    public void RiceIsCookedStepByStepIntoFiveInStock()
    {
        Start();
        Step("Rice");
        // Rice takes onion (3 to 2) and leaves olive at 3, the reverse of pizza.
        Assert.Equal(2, PlayerPrefs.GetInt("onion"));
        Assert.Equal(3, PlayerPrefs.GetInt("olive"));
        Step("VegPoint");
        Hold(11);
        Assert.True(Shown("SaltPoint"));
        Step("SaltPoint", 3);
        Assert.True(Shown("RiceBottel"));
        Step("RiceBottel");
        Step("RiceBottelPoint", 5);
        Assert.True(Shown("dhkan"));
        Step("dhkan");
        Step("DhaknaPoint", 21);
        Assert.Equal(5, PlayerPrefs.GetInt("RiceAmount"));
        Assert.Equal("5X", Label("RiceStockText"));
        Assert.True(Shown("RiceCompletePanel"));
    }

    [Fact]
    public void PastaIsCreditedAtSaltingAndCompletedByTasting()
    {
        Start();
        Step("pasta");
        Assert.Equal(2, PlayerPrefs.GetInt("noodles"));
        Step("PastaBoilChicken");
        Hold(11);
        Assert.True(Shown("PastaBottel"));
        Step("PastaBottel");
        Step("PastaBottelPoint", 5);
        Assert.True(Shown("salt"));
        Step("salt");
        Step("PastaSaltPoint", 3);
        // Pasta is credited to stock at the salting step, but its completion panel waits for the
        // three tasting steps.
        Assert.Equal(5, PlayerPrefs.GetInt("PastaAmount"));
        Assert.Equal("5X", Label("PastaStockText"));
        Assert.False(Shown("PastaCompeletPanel"));
        Step("tast", 3);
        Assert.True(Shown("PastaCompeletPanel"));
    }

    [Theory]
    [InlineData("Pizza", "OlivePoint", "chicken", "salt", "chilly", "olive", "chese")]
    [InlineData("Rice", "VegPoint", "chicken", "salt", "chilly", "onion", "rice")]
    [InlineData("pasta", "PastaBoilChicken", "chicken", "salt", "chilly", "pasta", "noodles")]
    public void ADishTakesAllItsIngredientsOrNone(string station, string next, params string[] needed)
    {
        string[] order = { "chicken", "salt", "olive", "chilly", "chese", "onion", "rice", "noodles", "pasta" };
        // Every ingredient is set to 1 and cash to 0, so nothing can be bought in between; then
        // the fifth needed ingredient is set to 0.
        Save(order.Select(key => (key, 1)).Append(("cash", 0)).ToArray());
        Save((needed[4], 0));
        Start();
        Step(station);
        Assert.True(Shown("NotEnoughIngredintsPanel"));
        Assert.False(Shown(next));
        // A refused dish leaves even its first four ingredients untouched, so nothing is used up
        // partly.
        Assert.All(needed.Take(4), key => Assert.Equal(1, PlayerPrefs.GetInt(key)));

        Save((needed[4], 1));
        Step(station);
        Assert.True(Shown(next));
        foreach (var key in order)
        {
            // Once the fifth ingredient is back to 1, each needed key drops to 0 and the rest stay
            // at 1; a stash icon is shown only for counts that are still 1, and stash children
            // follow the order array.
            int left = needed.Contains(key) ? 0 : 1;
            Assert.Equal(left, PlayerPrefs.GetInt(key));
            Assert.Equal(left == 1, Game.Stash.transform.GetChild(Array.IndexOf(order, key)).GetChild(0).gameObject.activeSelf);
        }
    }

    [Fact]
    public void AllThreeDishesDoneBringTheBoxesAndTheTruckGoesOut()
    {
        Start();
        CookPizza();
        CookRice();
        Assert.False(Shown("PizzaReady"));
        CookPasta();
        // The ready boxes appear only once the third dish is done, in either order of the first
        // two.
        Assert.True(Shown("PizzaReady"));
        Click("CompOkBtn");
        Assert.False(Shown("Pizza") || Shown("Rice") || Shown("pasta"));
        Click("CheckOye");
        Assert.True(Game.PizzaReady.transform.GetChild(0).gameObject.activeSelf);

        foreach (var (box, hand) in new[] { ("PizzaReady", "PizzainHand"), ("PastaReady", "PastaInHand"), ("RiceReady", "RiceInHand") })
        {
            Step(box);
            Assert.False(Shown(box));
            Assert.True(Shown(hand));
        }
        Step("TruckDoor");
        Assert.True(Shown("WantToGoPanel"));
        Click("WantToGoYesBtn");
        Assert.False(Shown("Player") || Shown("PizzainHand"));
        Assert.True(Shown("RccCam"));
        Assert.False(Game.Truck.GetComponent<Rigidbody>().isKinematic);
        // randomPPlnbr is in 0..2, both ends inclusive, and picks which of K2P, P1 and P2 is shown
        // for the outing.
        Assert.InRange(Game.randomPPlnbr, 0, 2);
        Assert.True(SalePoint.GetChild(0).gameObject.activeSelf);
        Assert.True(Shown(new[] { "K2P", "P1", "P2" }[Game.randomPPlnbr]));
    }

    [Fact]
    public void VisitorIsServedTheDishOrderedAndTheNextOneSent()
    {
        Save(("PizzaAmount", 2), ("RiceAmount", 2), ("PastaAmount", 2), ("cash", 0));
        Start();
        GoOut();
        var visitor = Find("Visitor0");
        Touch("Visitor0", "food");
        // thing indexes into Dishes and into the visitor's first child, which shows the dish the
        // visitor asks for.
        int thing = AIConditioner.instance.thing;
        Assert.True(visitor.transform.GetChild(0).GetChild(thing).gameObject.activeSelf);
        Assert.True(Shown("PizzaSellBtn") && Shown("PastaSellBtn") && Shown("RiceSellBtn"));

        Click("Sell" + Dishes[thing]);
        Assert.Equal(1, PlayerPrefs.GetInt(Dishes[thing] + "Amount"));
        // A sale moves stock from 2 to 1 and cash from 0 to 100.
        Assert.Equal(100, PlayerPrefs.GetInt("cash"));
        Assert.False(visitor.transform.GetChild(0).GetChild(thing).gameObject.activeSelf);
        Assert.False(Shown("PizzaSellBtn"));
        Wait(1.5f);
        Assert.True(visitor.transform.GetChild(1).GetChild(thing).gameObject.activeSelf);
        Assert.True(Anim("Visitor0", "walk"));
        // After 1.5 seconds the served visitor shows the dish in its second child and walks toward
        // SalePoint child 9.
        Assert.Same(SalePoint.GetChild(9), visitor.GetComponent<AICharacterControl>().target);

        Assert.True(Shown("wapis"));
        // Touching wapis hides point 9 and sends the visitor picked by TruckConditioner.randomnbr
        // toward point 8.
        Touch("Visitor0", "wapis");
        Assert.False(SalePoint.GetChild(9).gameObject.activeSelf);
        var next = Game.ParkRandomPPl[TruckConditioner.instance.randomnbr];
        Assert.True(next.activeSelf);
        Assert.Same(SalePoint.GetChild(8), next.GetComponent<AICharacterControl>().target);
        Assert.True(SalePoint.GetChild(8).gameObject.activeSelf);

        // The next visitor walks into the food trigger that was shown again and is served.
        Touch(next.name, "food");
        thing = next.GetComponent<AIConditioner>().thing;
        Assert.True(Shown("PizzaSellBtn"));
        Click("Sell" + Dishes[thing]);
        // The second sale raises cash to 200, and point 9 is shown again after 1.5 seconds.
        Assert.Equal(200, PlayerPrefs.GetInt("cash"));
        Wait(1.5f);
        Assert.True(SalePoint.GetChild(9).gameObject.activeSelf);
    }

    [Fact]
    public void HiddenTriggerCausesNoHit()
    {
        Start();
        GoOut();
        // wapis is hidden before any sale, so touching it delivers no hit and the visitor keeps a
        // null target.
        Touch("Visitor0", "wapis");
        Assert.True(Shown("Visitor0"));
        Assert.Null(Find("Visitor0").GetComponent<AICharacterControl>().target);
    }

    [Fact]
    public void FourthFailedServeOpensOutOfFoodPanel()
    {
        Start();
        GoOut();
        Touch("Visitor0", "food");
        int thing = AIConditioner.instance.thing;
        Click("Sell" + Dishes[thing]);
        // A new save has none of the ordered dish in stock, so the serve fails and both the stock
        // and the cash of 350 stay as they were.
        Assert.Equal(0, PlayerPrefs.GetInt(Dishes[thing] + "Amount"));
        Assert.Equal(350, PlayerPrefs.GetInt("cash"));
        Assert.True(Anim("Visitor0", "walk"));
        Assert.Same(SalePoint.GetChild(9), Find("Visitor0").GetComponent<AICharacterControl>().target);
        Assert.False(Shown("AngryFace"));

        // The second wrong serve shows the angry face; the third does not yet open the out-of-food
        // panel; the fourth does.
        Click("Sell" + Dishes[(thing + 1) % 3]);
        Assert.True(Shown("AngryFace"));
        Click("Sell" + Dishes[(thing + 2) % 3]);
        Assert.False(Shown("OutOfFoodPanel"));
        Click("Sell" + Dishes[thing]);
        Assert.True(Shown("OutOfFoodPanel"));

        Click("WrongRestetBtn");
        // The reset button sets the wrong-serve count back to 0.
        Assert.Equal(0, Game.wrong);
    }

    [Fact]
    public void GoingBackEndsTheTripAndPutsTheTruckAtItsPose()
    {
        Start();
        GoOut();
        Click("voidPackUpBn");
        Assert.True(Shown("BackToKicthenPanel"));
        Click("areyousureyouwanttogobtn");
        Click("TruckBkBtn");
        // Returning records sold as 1, hides every waiting visitor and shows the return object
        // that matches randomPPlnbr.
        Assert.Equal(1, PlayerPrefs.GetInt("sold"));
        Assert.All(Game.ParkRandomPPl, visitor => Assert.False(visitor.activeSelf));
        Assert.True(Shown(new[] { "P2k", "P1B", "P2b" }[Game.randomPPlnbr]));
        Assert.True(Game.Truck.transform.GetChild(0).GetComponent<Animator>().GetBool("close"));
        Wait(2.5f);
        // After 2.5 seconds the truck stands exactly at SalePoint child 10, and the fade panel is
        // shown.
        Assert.Equal(SalePoint.GetChild(10).position, Game.Truck.transform.position);
        Assert.True(Shown("FadePanel"));
    }

    [Fact]
    public void HudButtonsToggleTheirPanelsAndStationsReset()
    {
        Start();
        Click("StashBtn");
        Assert.True(Anim("Stash", "stash"));
        // StashBtn toggles the stash; PizzaBtn closes it, so the next StashBtn click opens it
        // again.
        Click("StashBtn");
        Assert.False(Anim("Stash", "stash"));
        Click("StashBtn");
        Click("PizzaBtn");
        Assert.False(Anim("Stash", "stash"));
        Click("StashBtn");
        Assert.True(Anim("Stash", "stash"));

        Click("tipBtn");
        Assert.True(Anim("TipPanel", "tipup"));
        Click("tipBtn");
        Assert.False(Anim("TipPanel", "tipup"));
        Click("StockBtn");
        Assert.True(Anim("StockPanel", "up"));
        Click("StockBtn");
        Assert.False(Anim("StockPanel", "up"));

        // The last word is passed to Player_Run as a bool argument.
        Click("Player_Run", true);
        Assert.True(Anim("Player", "IsRun"));
        Click("Player_Run", false);
        Assert.False(Anim("Player", "IsRun"));
        Click("EnteringCarStuffOff");
        Assert.True(Game.incar);
        Click("ExitingCarSTuffOn");
        Assert.False(Game.incar);
        Click("PLayerCntOff");
        Assert.False(Shown("RunBtn") || Game.joy_Stick_Image.enabled);
        Click("PLayerCntOn");
        Assert.True(Shown("RunBtn") && Game.JOyStickInnerImage.enabled);

        Step("Pizza");
        Step("OlivePoint");
        Assert.False(Game.OlivePoint_.GetComponent<Collider>().enabled);
        // onStuff, RiceOnSTuff and PastaOntuff put their dish's stations back to the start:
        // colliders enabled and the first-step markers shown.
        Click("onStuff");
        Assert.True(Game.OlivePoint_.GetComponent<Collider>().enabled);
        Assert.False(Game.OlivePoint_.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(Game.BoilChicken.transform.GetChild(1).gameObject.activeSelf);
        Click("RiceOnSTuff");
        Assert.True(Game.VegitablePoint.transform.GetChild(1).gameObject.activeSelf);
        Assert.True(Game.SaltPoint.transform.GetChild(1).gameObject.activeSelf);
        Click("PastaOntuff");
        Assert.True(Game.PastaSaltPoint.transform.GetChild(1).gameObject.activeSelf && Game.tast.transform.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void PauseAndLevelFlow()
    {
        Save(("CurentLevel", 8));
        Start();
        Click("PauseBtn");
        Assert.True(Shown("PausePanel"));
        // Pause sets the time scale to 0.001 and not to 0, so frames still advance a little game
        // time.
        Assert.Equal(0.001f, Time.timeScale);
        Click("ResumeBtn");
        Assert.Equal(1, Time.timeScale);
        Click("GameOver");
        Assert.True(Shown("LevelFailedPanel"));
        Assert.Equal(0.001f, Time.timeScale);

        Click("Next");
        Click("Next");
        // Two clicks on Next leave the saved level at 9, one above the seeded 8.
        Assert.Equal(9, PlayerPrefs.GetInt("CurentLevel"));

        Click("HomeBtn");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("LoadingPanel"));
        // With the stub's load progress rising 0.3 a frame up to 0.9, the labels 33% and 100%
        // match progress 0.3 and 0.9 taken as a share of 0.9; the next frame completes the load of
        // "menu".
        Assert.Equal("33%", Label("ProgressText"));
        Wait(1f / 30);
        Assert.Equal("100%", Label("ProgressText"));
        Wait(1f / Engine.FramesPerSecond);
        Assert.Equal("menu", Engine.LoadedScene);

        Start();
        Click("PauseBtn");
        Click("RestartBtn");
        Assert.Equal(1, Time.timeScale);
        Wait(1);
        Assert.Equal("Game", Engine.LoadedScene);

        Start();
        bool quit = false;
        Action quitting = () => quit = true;
        // The handler is removed right after the click, so it does not outlive this test.
        Application.quitting += quitting;
        Click("QuitBTn");
        Application.quitting -= quitting;
        Assert.True(quit);
    }

    [Fact]
    public void FreeCashNeedsTheInternetAndAdsAreOnlyAskedFor()
    {
        Start();
        Application.internetReachability = NetworkReachability.NotReachable;
        Click("Free_Cash");
        Assert.True(Shown("NotConToInternetPanel"));
        Assert.Equal(350, PlayerPrefs.GetInt("cash"));

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Game.NotEnoughCashPanel.SetActive(true);
        var log = new StringWriter();
        var error = Console.Error;
        // Debug writes to standard error, so the ad and rating requests are captured there; the
        // finally block restores the stream even if a click throws.
        Console.SetError(log);
        try
        {
            Click("Free_Cash");
            Click("Rate");
            Click("ShopAddOff");
        }
        finally
        {
            Console.SetError(error);
        }
        // Free cash adds 300 (350 to 650) only when the network is reachable, and it also closes
        // the not-enough-cash panel.
        Assert.Equal(650, PlayerPrefs.GetInt("cash"));
        Assert.Equal("650$", Label("CashText"));
        Assert.False(Shown("NotEnoughCashPanel"));
        Assert.Contains("rewarded ad asked for", log.ToString());
        Assert.Contains("rating page asked for", log.ToString());
        Assert.Contains("native ad closed", log.ToString());
    }

    [Fact]
    public void DeletedSaveStartsNewAgain()
    {
        Save(("cash", 5), ("gg", 1));
        Start();
        // DeletePref clears the save, so the next Start is a new save again, with 350 cash, three
        // of each ingredient and the cutscene.
        Click("DeletePref");
        Start();
        Assert.Equal(350, PlayerPrefs.GetInt("cash"));
        Assert.Equal("3X", Label("RiceT"));
        Assert.True(Shown("StartCutscene"));
    }
}
