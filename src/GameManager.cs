/*
 * Runs a single kitchen-and-food-truck scene. It seeds and reads a saved inventory of ingredients,
 * cash and cooked stock from PlayerPrefs, charges cash when ingredients are bought, and walks the
 * player through fixed chains of steps for pizza, rice and pasta. Action_Btn_F is the hub: it
 * branches on the name of the object the player is touching, switches scene objects and UI for
 * that step, and schedules the next step with Invoke. Update advances the held-button and timer
 * sliders each frame and finishes a step when its slider reaches 1. Each finished dish adds 5 to
 * its saved stock; once all three completion flags are set, the sell phase sends the truck to a
 * random sale point, where SellPizza, SellPasta and SellRice trade one unit for 100 cash or count
 * a miss. Many steps depend on fixed child indexes of scene objects, so reordering children in the
 * scene changes behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityEngine.UI;
using System.Collections;



/// <summary>
/// Other scripts and this class's own helpers reach the panels and counters through the static
/// instance field. That field is assigned only in Start, so GameManager.instance is null until this
/// object's Start has run.
/// </summary>
public class GameManager : MonoBehaviour {


	[Header("Player Stuff")]
	public Animator PlayerAnim;
	public GameObject Player;
	public GameObject PoliceCar;
	public GameObject RccCam;
	public GameObject PlayerCam;
	public GameObject RccCnt;
	public GameObject RunBtn;
	public Image joy_Stick_Image;
	public Image JOyStickInnerImage;
	/// <summary>
	/// Holds the object last used by Action_Btn_F. cutting_ and Notcutting_ branch on its name, so
	/// the action button must be pressed at a station before the hold-to-work button is used there;
	/// until then col is unassigned.
	/// </summary>
	GameObject col;
	TimelineController timelineController;
	public GameObject ActionBtn;
	public GameObject GetOutCarBtn;
	public bool incar;
	public GameObject Knife;
	public GameObject Enevirnment;
	/// <summary>
	/// Starts false and is set only by sellBTn. WantToGoYesBtn calls sellBTn only while this is
	/// false, so the sale point is drawn at random once per scene load and reused on every later
	/// trip.
	/// </summary>
	public bool sell2ndtime;




	/// <summary>
	/// These six objects are only switched on here. WantToGoYesBtn activates one of K2P, P1 or P2,
	/// depending on which sale point's child 0 is active, and TruckBkBtn activates one of P2k, P1B
	/// or P2b for randomPPlnbr 0, 1 or 2.
	/// </summary>
	public GameObject K2P;
	public GameObject P2k;
	public GameObject P1;
	public GameObject P2;
	public GameObject P1B;
	public GameObject P2b;




	[Header("Loading Panel")]
	public GameObject LoadingPanel;
	public Slider slider;
	/// <summary>
	/// Both timer sliders advance by 0.05 per second of scaled time in Update, so a bake or a rice
	/// cook takes 20 seconds to go from 0 to 1. The shared CuttingSlider moves at 0.1 per second,
	/// so it fills in 10 seconds.
	/// </summary>
	public Slider OvenTimerSlider;
	public Slider PanTimerSlider;
	public Text ProgressText;

	[Header("Other Panels & Stuff")]
	public GameObject PausePanel;
	[Header("Other Panels & Stuff")]
	public GameObject TimerCanvas;
	[Header("Other Panels & Stuff")]
	public GameObject LevelFailedPanel;
	[Header("Other Panels & Stuff")]
	public GameObject LevelCompeletPanel;
	[Header("Other Panels & Stuff")]
	public GameObject Stash;
	[Header("Other Panels & Stuff")]
	public GameObject ShopPanel;
	[Header("Other Panels & Stuff")]
	public GameObject PizzaPanel;
	[Header("Other Panels & Stuff")]
	public GameObject Ingrediants;
	[Header("Other Panels & Stuff")]
	public GameObject NotEnoughCashPanel;
	[Header("Other Panels & Stuff")]
	public GameObject AchivmentPanel;
	[Header("Other Panels & Stuff")]
	public GameObject NotEnoughIngredintsPanel;
	[Header("Other Panels & Stuff")]
	public GameObject PizzaBackedPanel;
	[Header("Other Panels & Stuff")]
	public GameObject FadePanel;
	[Header("Other Panels & Stuff")]
	public GameObject TipPanel;
	[Header("Other Panels & Stuff")]
	public GameObject StockPanel;
	[Header("Other Panels & Stuff")]
	public GameObject sellItemPanel;
	[Header("Other Panels & Stuff")]
	public GameObject OutOfFoodPanel;
	[Header("Other Panels & Stuff")]
	public GameObject WantToGoPanel;
	[Header("Other Panels & Stuff")]
	public GameObject BackToKicthenPanel;
	[Header("Other Panels & Stuff")]
	public GameObject NotConToInternetPanel;

	public Text timertxt;

	public float Timer;

	public float[] times;

	//Level Varibales
	public Text MissionBrief;

	public Text StartObjective;
	public string[] TaskInfo;
	public string[] ObjectiveTasks;


	/// <summary>
	/// These counts are scratch copies. Each buy button reloads its count from the matching
	/// PlayerPrefs key, adds one and writes it back, so the saved key, not the field, holds the
	/// real inventory.
	/// </summary>
	public int ChickenCount;

	public int SaltCount;
	public int CheseCount;
	public int OliveCount;
	public int ChillyCount;
	public int OnionCount;
	public int RiceCount;
	public int PastaCount;
	public int NoodlesCount;
	/// <summary>
	/// Toggle state for the stash drawer: 0 is closed and 1 is open. StashBtn flips it together
	/// with the Animator's stash bool, and PizzaBtn forces it back to 0.
	/// </summary>
	public int Stash_;
	public int PlayerCash;
	/// <summary>
	/// Toggle state for the tip panel's tipup bool. Only tipBtn flips it; the timed tipoff calls
	/// lower the panel without changing this value.
	/// </summary>
	public int tip;


	public Text ChickenT;
	public Text SaltT;
	public Text CheseT;
	public Text OliveT;
	public Text ChillyT;
	public Text OnionT;
	public Text RiceT;
	public Text NoodlesT;
	public Text PastaT;
	public Text CashText;
	public Text PizzaStockText;
	public Text PastaStockText;
	public Text RiceStockText;


	public static GameManager instance;

	bool TimeCounter = true;
	bool Gameover = true;

	/// <summary>
	/// Per-ingredient purchase flags. A buy button sets one of them, and from then on Update slides
	/// the matching Ingrediants child toward the Stash child with the same index every frame.
	/// </summary>
	public bool Chese;
	public bool Olive;
	public bool Salt;
	public bool Chicken;
	public bool Chilly;
	public bool Onion;
	public bool Rice;
	public bool Noodles;
	public bool Pasta;

	/// <summary>
	/// Hold flags for the stations driven by the shared CuttingSlider. cutting is the olive
	/// station, cooking the pizza chicken pot and cut the rice vegetables; the pasta pot uses Boil.
	/// cutting_ sets them while the button is held and Notcutting_ clears them.
	/// </summary>
	public bool cutting;
	public bool cooking;

	/// <summary>
	/// Set by the BakePoint branch of Action_Btn_F and cleared by Update once the oven slider
	/// reaches 1.
	/// </summary>
	public bool OvenTimer;

	public bool cut;
	public bool salting;
	public bool PanTimer;

	public bool Boil;


	/// <summary>
	/// Completion flags for the current kitchen round. The check that all three are set opens the
	/// sell phase, and TruckBkBtn and areyousureyouwanttogobtn clear all three for the next round.
	/// </summary>
	public bool PizzaComp;
	public bool PastaComp;
	public bool RiceComp;

	/// <summary>
	/// Set each frame while the olive cut or the vegetable cut advances, and cleared when that cut
	/// completes. Releasing the button does not clear it. Update enables Veg's Animator only while
	/// it is true.
	/// </summary>
	public bool Veg_;

	public GameObject CuttingBtn;

	/// <summary>
	/// Three sale points indexed like randomPPlnbr (0 to 2). The code uses child 0 as the
	/// chosen-point marker, child 1 as an object later switched off, child 9 as the walk-away
	/// target for customers and child 10 as the truck's return pose.
	/// </summary>
	public GameObject[] SalePointsOye;
	public GameObject TruckChef;
	public GameObject ParkWapisAi;
	public GameObject food;
	public Image pesyPlus;


	/// <summary>
	/// sellBTn places the player at this transform before the truck leaves.
	/// </summary>
	public GameObject truckPoint;
	public GameObject TruckBackBtn;
	public GameObject AngryFace;

	public GameObject KicthenBackPoint;
	public GameObject playerKicthenPos;
	public GameObject sellItemsBtn;
	public GameObject PizzainHand;
	public GameObject PastaInHand;
	public GameObject RiceInHand;

	public GameObject PizzaTrail;
	public GameObject PastaTrail;
	public GameObject RiceTrail;

	public GameObject FreecashBtn;

	public GameObject PizzaReady;

	public GameObject Veg;
	[Header("Levels")]
	public Transform levels;


#region pizza

	[Header("Pizza")]

	public GameObject PizzaPoint_;
	public GameObject OlivePoint_;


	public GameObject BoilChicken;
	public GameObject Chamcha;
	public GameObject Bottel;
	public GameObject PlayerBottel;
	public GameObject BottelPoint;
	public GameObject PizzaMaking;
	public GameObject BakePizza;
	public GameObject PizzaInHand;
	public GameObject BakePoint;
	public GameObject OvenWalaPizza;
	public GameObject Oven;


	/// <summary>
	/// Shared by all four hold-to-work steps. Each completing step hides it and, for most steps,
	/// resets it to 0, so only one of these steps can run cleanly at a time.
	/// </summary>
	public Slider CuttingSlider;





	#endregion



	#region REICE


	[Header("Rice")]
	public GameObject RicePoint_;
	public GameObject VegitablePoint;
	public GameObject SaltPoint;
	public GameObject SaltBox;
	public GameObject RiceBottle;
	public GameObject RiceBottlePoint;
	public GameObject Dhkan;
	public GameObject DhkanInHand;
	public GameObject DhknOper;
	public GameObject DhkanPoint;
	public GameObject RiceCompletePanel;



	#endregion

	#region Pasta

	[Header("Pasta")]
	public GameObject PastaChickenBoil;
	public GameObject pasta_;
	public GameObject PastaBottel;
	public GameObject PastaBottelPoint;
	public GameObject salt;
	public GameObject PastaSaltPoint;
	public GameObject tast;
	public GameObject PastaCompeletPanel;

	#endregion

	/// <summary>
	/// All three sell buttons are hidden after every sale attempt, whatever its outcome.
	/// </summary>
	public GameObject PizzaSellBtn;
	public GameObject PastaSellBtn;
	public GameObject RiceSellBtn;

	[HideInInspector]
	public int currentLevel;

	[Header("Truck")]
	public GameObject Truck;

	[Header("Sale Point")]
	public GameObject salepoint;
	/// <summary>
	/// Customer objects, indexed by TruckConditioner.instance.randomnbr. Under each customer, child
	/// 0 holds the wanted-item markers (0 pizza, 1 rice, 2 pasta in the sell methods) and child 1
	/// holds the carried-item models. TruckBkBtn deactivates indexes 0 to 4, so the array needs at
	/// least five entries.
	/// </summary>
	public GameObject[] ParkRandomPPl;


	/// <summary>
	/// Index of the chosen sale point. Random.Range with integer arguments excludes the upper
	/// bound, so it is 0, 1 or 2.
	/// </summary>
	public int randomPPlnbr;

	/// <summary>
	/// In-memory copies of the saved PizzaAmount, PastaAmount and RiceAmount. Start zeroes them,
	/// and they are refreshed when a dish finishes or sells. The sell methods also read these
	/// copies to choose their out-of-stock branch.
	/// </summary>
	public int pizza;

	public int stock;

	public int pasta;

	public int rice;


	//wrong
	public int wrong;


	/// <summary>
	/// Restores saved progress into the UI. It assigns instance first, so the Stash lookups further
	/// down, which go through GameManager.instance, already find this object.
	/// </summary>
	void Start()
	{

		instance = this;

		// CurentLevel is the key that Next increments. A missing key reads as 0.
		currentLevel = PlayerPrefs.GetInt("CurentLevel");
		timelineController = GetComponent<TimelineController>();

		Enevirnment.SetActive(true);
		StartObjective.text = "Follow the indicator and start cooking !";

		// These labels show the saved counts first. On a first run the keys are missing, so GetInt
		// returns 0 and the seeding block below rewrites every label.
		ChickenT.text = PlayerPrefs.GetInt("chicken").ToString() + "X";
		SaltT.text = PlayerPrefs.GetInt("salt").ToString() + "X";
		ChillyT.text = PlayerPrefs.GetInt("chilly").ToString() + "X";
		OnionT.text = PlayerPrefs.GetInt("onion").ToString() + "X";
		OliveT.text = PlayerPrefs.GetInt("olive").ToString() + "X";
		CheseT.text = PlayerPrefs.GetInt("chese").ToString() + "X";
		RiceT.text = PlayerPrefs.GetInt("rice").ToString() + "X";
		PastaT.text = PlayerPrefs.GetInt("pasta").ToString() + "X";
		NoodlesT.text = PlayerPrefs.GetInt("noodles").ToString() + "X";
		CashText.text = PlayerPrefs.GetInt("cash").ToString() + "$";


		// guide() is the only place that writes gg as 1. Until it runs, every load of this scene
		// plays the start cutscene.
		if (PlayerPrefs.GetInt("gg") != 1)
		{
			timelineController.Cutscene = Cutscene.Start;
			timelineController.Play();
		}

		// The cached stock counts start at 0 each load. The stock labels further down read the
		// saved amounts directly, so they are correct even before any bake or sale refreshes these
		// fields.
		rice = 0;
		pizza = 0;
		pasta = 0;



		// A missing cash key is the first-run test. It seeds 350 cash and 3 of each of the nine
		// ingredients, so a new player can, for example, buy one chicken at 100 and keep 250.
		if (!PlayerPrefs.HasKey("cash"))
		{
			PlayerPrefs.SetInt("cash", 350);
			CashText.text = PlayerPrefs.GetInt("cash").ToString() + " $";

			PlayerPrefs.SetInt("chicken", 3);
			PlayerPrefs.SetInt("salt", 3);
			PlayerPrefs.SetInt("chilly", 3);
			PlayerPrefs.SetInt("onion", 3);
			PlayerPrefs.SetInt("olive", 3);
			PlayerPrefs.SetInt("chese", 3);
			PlayerPrefs.SetInt("rice", 3);
			PlayerPrefs.SetInt("pasta", 3);
			PlayerPrefs.SetInt("noodles", 3);
			ChickenT.text = PlayerPrefs.GetInt("chicken").ToString() + "X";
			SaltT.text = PlayerPrefs.GetInt("salt").ToString() + "X";
			ChillyT.text = PlayerPrefs.GetInt("chilly").ToString() + "X";
			OnionT.text = PlayerPrefs.GetInt("onion").ToString() + "X";
			OliveT.text = PlayerPrefs.GetInt("olive").ToString() + "X";
			CheseT.text = PlayerPrefs.GetInt("chese").ToString() + "X";
			RiceT.text = PlayerPrefs.GetInt("rice").ToString() + "X";
			PastaT.text = PlayerPrefs.GetInt("pasta").ToString() + "X";
			NoodlesT.text = PlayerPrefs.GetInt("noodles").ToString() + "X";
		}
		else
		{
			CashText.text = PlayerPrefs.GetInt("cash").ToString() + " $";

		}



		// Stash icon children use a fixed index per ingredient: 0 chicken, 1 salt, 2 olive, 3
		// chilly, 4 cheese, 5 onion, 6 rice, 7 noodles, 8 pasta. The Ingrediants children, the buy
		// buttons and both icon helpers use the same map. This block only switches icons on.
		if (PlayerPrefs.GetInt("chicken") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("salt") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("chilly") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("onion") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(5).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("olive") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("chese") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(4).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("rice") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(6).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("pasta") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(8).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("noodles") >= 1)
		{
			GameManager.instance.Stash.transform.GetChild(7).GetChild(0).gameObject.SetActive(true);
		}






		// TimerCanvas is shown only when the saved TimerDone value is exactly 1. Any other value,
		// including a missing key, hides it.
		if (PlayerPrefs.GetInt("TimerDone") == 1)
		{

			TimerCanvas.SetActive(true);
		}
		else
		{
			TimerCanvas.SetActive(false);
		}


		PizzaStockText.text = PlayerPrefs.GetInt("PizzaAmount").ToString() + "X";
		PastaStockText.text = PlayerPrefs.GetInt("PastaAmount").ToString() + "X";
		RiceStockText.text = PlayerPrefs.GetInt("RiceAmount").ToString() + "X";


		GoogleAnalytics.instance.LogScreen("Chef Game Play");

	}
	/// <summary>
	/// After this sets gg, later loads of the scene skip the start cutscene in Start.
	/// </summary>
	public void guide()
	{
		PlayerPrefs.SetInt("gg", 1);
	}

	/// <summary>
	/// Runs the per-frame parts of the cooking steps: the icon slides for bought ingredients, the
	/// Veg animator switch, and four slider-driven steps. Every rate is multiplied by
	/// Time.deltaTime, so pausing with timeScale 0.001 nearly freezes the sliders as well.
	/// </summary>
	void Update()
	{
		if (Chicken)
		{
			// Each frame the icon covers 1.1 × deltaTime of its remaining distance. At 60 fps that
			// is about 1.8% per frame, so it eases in and keeps approaching the stash slot without
			// landing exactly on it.
			Ingrediants.transform.GetChild(0).position = Vector3.Lerp(Ingrediants.transform.GetChild(0).position, Stash.transform.GetChild(0).position, 1.1f * Time.deltaTime);
			print("Trueee");
		}




		if (Salt)
		{
			Ingrediants.transform.GetChild(1).position = Vector3.Lerp(Ingrediants.transform.GetChild(1).position, Stash.transform.GetChild(1).position, 1.1f * Time.deltaTime);
			print("Trueee");

		}





		if (Olive)
		{
			Ingrediants.transform.GetChild(2).position = Vector3.Lerp(Ingrediants.transform.GetChild(2).position, Stash.transform.GetChild(2).position, 1.1f * Time.deltaTime);
			print("Trueee");

		}





		if (Chilly)
		{
			Ingrediants.transform.GetChild(3).position = Vector3.Lerp(Ingrediants.transform.GetChild(3).position, Stash.transform.GetChild(3).position, 1.1f * Time.deltaTime);
			print("Trueee");

		}





		if (Chese)
		{
			Ingrediants.transform.GetChild(4).position = Vector3.Lerp(Ingrediants.transform.GetChild(4).position, Stash.transform.GetChild(4).position, 1.1f * Time.deltaTime);

			print("Trueee");
		}




		if (Onion)
		{
			Ingrediants.transform.GetChild(5).position = Vector3.Lerp(Ingrediants.transform.GetChild(5).position, Stash.transform.GetChild(5).position, 1.1f * Time.deltaTime);
			print("Trueee");
		}




		if (Rice)
		{
			Ingrediants.transform.GetChild(6).position = Vector3.Lerp(Ingrediants.transform.GetChild(6).position, Stash.transform.GetChild(6).position, 1.1f * Time.deltaTime);
			print("Trueee");
		}




		if (Noodles)
		{
			Ingrediants.transform.GetChild(7).position = Vector3.Lerp(Ingrediants.transform.GetChild(7).position, Stash.transform.GetChild(7).position, 1.1f * Time.deltaTime);
			print("Trueee");
		}




		if (Pasta)
		{
			Ingrediants.transform.GetChild(8).position = Vector3.Lerp(Ingrediants.transform.GetChild(8).position, Stash.transform.GetChild(8).position, 1.1f * Time.deltaTime);
			print("Trueee");
		}


		if (Veg_)
		{

			Veg.GetComponent<Animator>().enabled = true;
		}
		else if (!Veg_)
		{
			Veg.GetComponent<Animator>().enabled = false;
		}



		//Pizza Making

		if (cutting)
		{
			// Progress survives releasing the button, because Notcutting_ clears only the flag. At
			// 0.1 per second a full cut takes 10 seconds of holding, whether in one go or spread
			// over several presses.
			CuttingSlider.value += Time.deltaTime * 0.1f;
			Veg_ = true;
			// Completion hands control back: it restores the camera and joystick, hides the olive
			// station and shows the chicken pot. It also resets the shared slider, so the next
			// hold step starts from 0.
			if (CuttingSlider.value >= 1)
			{
				PlayerCam.SetActive(true);
				AchivmentPanel.SetActive(true);
				Invoke(nameof(AchivmentPanlOff), 5);
				PLayerCntOn();
				OlivePoint_.SetActive(false);

				BoilChicken.SetActive(true);
				CuttingBtn.SetActive(false);
				Player.GetComponent<Animator>().SetBool("cutting", false);
				CuttingSlider.gameObject.SetActive(false);
				Knife.SetActive(false);
				cutting = false;
				Chamcha.SetActive(true);
				StartObjective.text = " Now Boil Chicken !";
				CuttingSlider.value = 0;
				Veg_ = false;
			}
		}



		if (cooking)
		{
			// Fills in 10 seconds, like the cut. On completion the pot's collider is turned back
			// on and the bottle appears, which lets the Bottel branch of Action_Btn_F run next.
			CuttingSlider.value += Time.deltaTime * 0.1f;


			if (CuttingSlider.value >= 1)
			{
				PlayerCam.SetActive(true);
				AchivmentPanel.SetActive(true);
				Invoke(nameof(AchivmentPanlOff), 5);
				PLayerCntOn();

				BoilChicken.SetActive(false);
				CuttingBtn.SetActive(false);
				Player.GetComponent<Animator>().SetBool("cook", false);
				CuttingSlider.gameObject.SetActive(false);
				Chamcha.SetActive(false);
				BoilChicken.transform.GetChild(2).gameObject.SetActive(false);
				StartObjective.text = " Pickup Bottel !";
				cooking = false;
				Bottel.SetActive(true);
				BoilChicken.GetComponent<Collider>().enabled = true;
			}
		}


		if (OvenTimer)
		{
			// Started by the BakePoint branch. At 0.05 per second the bake takes 20 seconds.
			OvenTimerSlider.value += Time.deltaTime * 0.05f;

			if (OvenTimerSlider.value >= 1)
			{
				OvenTimer = false;
				PizzaBackedPanel.SetActive(true);
				PizzaComp = true;
				CuttingSlider.value = 0;
				OvenTimerSlider.value = 0;
				OvenTimerSlider.gameObject.SetActive(false);

				PizzaComp = true;
				StockPanel.transform.GetChild(0).gameObject.SetActive(true);
				StockPanel.SetActive(true);
				OvenWalaPizza.SetActive(false);
				StartObjective.text = " Cook Rice Now !";

				TipPanel.GetComponent<Animator>().SetBool("tipup", true);
				Invoke("tipoff", 3);

				// Adds a batch of five to the saved stock, not one. For example, 2 saved pizzas
				// become 7; the cached field and the label are then refreshed from the saved
				// value.
				PlayerPrefs.SetInt("PizzaAmount", PlayerPrefs.GetInt("PizzaAmount") + 5);
				pizza = PlayerPrefs.GetInt("PizzaAmount");
				PizzaStockText.text = pizza.ToString() + "X";


				//analytics
				GoogleAnalytics.instance.LogScreen("Pizza Is Baked");
				// Whichever dish finishes last passes this check and shows PizzaReady with its
				// first child. The same check is repeated at each dish's finish point.
				if (PizzaComp && PastaComp && RiceComp)
				{
					PizzaReady.SetActive(true);
					PizzaReady.transform.GetChild(0).gameObject.SetActive(true);
					StartObjective.text = " Sell all items now !";
				}

				// Shows the entry stations again for the dishes not yet made, because starting any
				// dish hides all three entry points.
				if (!PastaComp)
				{
					pasta_.SetActive(true);
				}
				if (!RiceComp)
				{
					RicePoint_.SetActive(true);

				}




				// TruckBkBtn writes sold after the first sales trip. From then on, finishing a
				// dish also shows the sell button.
				if (PlayerPrefs.GetInt("sold") == 1)
				{
					sellItemsBtn.SetActive(true);
				}



			}

		}






		//Rice
		if (cut)
		{
			// The rice vegetable cut follows the same hold-and-fill rule as the olive cut.
			// Completion shows SaltPoint and SaltBox for the salting step.
			CuttingSlider.value += Time.deltaTime * 0.1f;
			Veg_ = true;

			if (CuttingSlider.value >= 1)
			{
				PlayerCam.SetActive(true);
				AchivmentPanel.SetActive(true);
				Invoke(nameof(AchivmentPanlOff), 5);
				PLayerCntOn();
				VegitablePoint.SetActive(false);
				SaltPoint.SetActive(true);
				CuttingBtn.SetActive(false);
				Player.GetComponent<Animator>().SetBool("cutting", false);
				CuttingSlider.gameObject.SetActive(false);
				Knife.SetActive(false);
				cut = false;
				SaltBox.SetActive(true);
				StartObjective.text = " Now pour ingrediants into pan !";
				CuttingSlider.value = 0;
				Veg_ = false;
			}
		}


		if (PanTimer)
		{
			// Started by the DhaknaPoint branch when the lid goes on. It takes 20 seconds, like
			// the oven.
			PanTimerSlider.value += Time.deltaTime * 0.05f;

			if (PanTimerSlider.value >= 1)
			{
				PanTimer = false;
				RiceComp = true;
				RiceCompletePanel.SetActive(true);
				DhknOper.SetActive(false);
				PanTimerSlider.value = 0;
				PanTimerSlider.gameObject.SetActive(false);
				RiceComp = true;
				StockPanel.transform.GetChild(1).gameObject.SetActive(true);
				StockPanel.SetActive(true);


				StartObjective.text = " Cook Remiang item and go out side to sell food !";

				TipPanel.GetComponent<Animator>().SetBool("tipup", true);
				Invoke("tipoff", 3);

				// Rice stock also grows by five per batch. For example, 0 saved becomes 5, and the
				// cached rice field and label follow.
				PlayerPrefs.SetInt("RiceAmount", PlayerPrefs.GetInt("RiceAmount") + 5);
				rice = PlayerPrefs.GetInt("RiceAmount");
				RiceStockText.text = rice.ToString() + "X";

				//analytics
				GoogleAnalytics.instance.LogScreen("Rice are Ready");
				if (PizzaComp && PastaComp && RiceComp)
				{
					PizzaReady.SetActive(true);
					PizzaReady.transform.GetChild(0).gameObject.SetActive(true);
					StartObjective.text = " Sell all items now !";
				}

				// Raises the stock panel; stockOff lowers it again 3 seconds later.
				StockPanel.GetComponent<Animator>().SetBool("up", true);
				Invoke("stockOff", 3);

				if (PlayerPrefs.GetInt("sold") == 1)
				{
					sellItemsBtn.SetActive(true);
				}


			}


			// These two checks sit outside the completion block. They run on every frame the pan
			// timer is active and keep the other dishes' entry points switched on while the rice
			// cooks.
			if (!PastaComp)
			{
				pasta_.SetActive(true);

			}

			if (!PizzaComp)
			{
				PizzaPoint_.SetActive(true);
			}
		}





		//Pasat



		if (Boil)
		{
			// The pasta chicken boil uses the shared slider as well. Completion shows PastaBottel
			// for the next pickup.
			CuttingSlider.value += Time.deltaTime * 0.1f;


			if (CuttingSlider.value >= 1)
			{
				PlayerCam.SetActive(true);
				AchivmentPanel.SetActive(true);
				Invoke(nameof(AchivmentPanlOff), 5);
				PLayerCntOn();

				PastaChickenBoil.SetActive(false);
				CuttingBtn.SetActive(false);
				Player.GetComponent<Animator>().SetBool("cook", false);
				CuttingSlider.gameObject.SetActive(false);
				Chamcha.SetActive(false);
				PastaChickenBoil.transform.GetChild(2).gameObject.SetActive(false);
				StartObjective.text = " Pickup Chilly !";
				Boil = false;
				PastaBottel.SetActive(true);
				PastaChickenBoil.GetComponent<Collider>().enabled = true;
			}


		}






	}
	/// <summary>
	/// Target of the 5-second Invoke scheduled each time AchivmentPanel is shown. A later show adds
	/// another pending call instead of replacing the first, so an earlier call can hide a panel
	/// that was shown again.
	/// </summary>
	void AchivmentPanlOff()
	{
		AchivmentPanel.SetActive(false);
	}

	/// <summary>
	/// Scheduled 1 or 2 seconds after FadePanel is shown, so the fade covers a teleport or a camera
	/// swap.
	/// </summary>
	public void fade()
	{
		FadePanel.SetActive(false);
	}



	//levels 
	public void onStuff()
	{

		// Returns the olive and pizza chicken stations to their usable look: collider on, child 0
		// off, child 1 on. This is the reverse of what their Action_Btn_F branches do.
		OlivePoint_.GetComponent<Collider>().enabled = true;
		OlivePoint_.transform.GetChild(0).gameObject.SetActive(false);
		OlivePoint_.transform.GetChild(1).gameObject.SetActive(true);

		BoilChicken.GetComponent<Collider>().enabled = true;
		BoilChicken.transform.GetChild(0).gameObject.SetActive(false);
		BoilChicken.transform.GetChild(1).gameObject.SetActive(true);
	}

	public void RiceOnSTuff()
	{
		// Rice version of onStuff. It also switches SaltPoint's child 2 off, which the SaltPoint
		// branch switches on.
		VegitablePoint.GetComponent<Collider>().enabled = true;
		VegitablePoint.transform.GetChild(0).gameObject.SetActive(false);
		VegitablePoint.transform.GetChild(1).gameObject.SetActive(true);

		SaltPoint.GetComponent<Collider>().enabled = true;
		SaltPoint.transform.GetChild(0).gameObject.SetActive(false);
		SaltPoint.transform.GetChild(1).gameObject.SetActive(true);
		SaltPoint.transform.GetChild(2).gameObject.SetActive(false);


	}
	public void PastaOntuff()
	{



		// Pasta version of onStuff. PastaBottelPoint gets its children switched, but its collider
		// is left as it is.
		PastaChickenBoil.GetComponent<Collider>().enabled = true;
		PastaChickenBoil.transform.GetChild(0).gameObject.SetActive(false);
		PastaChickenBoil.transform.GetChild(1).gameObject.SetActive(true);
		PastaChickenBoil.transform.GetChild(2).gameObject.SetActive(false);


		PastaBottelPoint.transform.GetChild(0).gameObject.SetActive(false);
		PastaBottelPoint.transform.GetChild(2).gameObject.SetActive(false);
		PastaBottelPoint.transform.GetChild(1).gameObject.SetActive(true);

		PastaSaltPoint.GetComponent<Collider>().enabled = true;
		PastaSaltPoint.transform.GetChild(0).gameObject.SetActive(false);
		PastaSaltPoint.transform.GetChild(1).gameObject.SetActive(true);
		PastaSaltPoint.transform.GetChild(2).gameObject.SetActive(false);

		tast.GetComponent<Collider>().enabled = true;
		tast.transform.GetChild(0).gameObject.SetActive(false);
		tast.transform.GetChild(1).gameObject.SetActive(true);
		tast.transform.GetChild(2).gameObject.SetActive(false);



	}



	/// <summary>
	/// Target of the 3-second Invoke calls that follow each tipup; it lowers the tip panel without
	/// touching the tip toggle field.
	/// </summary>
	void tipoff()
	{
		TipPanel.GetComponent<Animator>().SetBool("tipup", false);
	}


	/// <summary>
	/// Confirms leaving the kitchen. It drops any carried dish, swaps the on-foot camera and
	/// controls for the vehicle ones, hides Player, and lets physics move the truck by turning off
	/// isKinematic.
	/// </summary>
	public void WantToGoYesBtn()
	{
		PizzainHand.SetActive(false);
		RiceInHand.SetActive(false);
		PastaInHand.SetActive(false);




		FadePanel.SetActive(true);
		PLayerCntOff();
		PlayerCam.SetActive(false);
		RccCam.SetActive(true);
		RccCnt.SetActive(true);
		Player.SetActive(false);
		Invoke(nameof(fade), 1);
		Truck.GetComponent<Rigidbody>().isKinematic = false;
		Player.GetComponent<Animator>().SetBool("Holding", false);


		PastaTrail.SetActive(false);
		PizzaTrail.SetActive(false);
		RiceTrail.SetActive(false);



		GameManager.instance.StartObjective.text = "Go and Sell Food";
		// Only the first trip after a scene load calls sellBTn. Later trips reuse the sale point
		// picked then.
		if (!sell2ndtime)
		{
			sellBTn();
		}




		// Checks the three sale points in order and activates the object paired with the first one
		// whose child 0 is active. Only that first match is used.
		if (SalePointsOye[0].transform.GetChild(0).gameObject.activeInHierarchy)
		{
			K2P.SetActive(true);
		}
		else if (SalePointsOye[1].transform.GetChild(0).gameObject.activeInHierarchy)
		{
			P1.SetActive(true);

		}
		else if (SalePointsOye[2].transform.GetChild(0).gameObject.activeInHierarchy)
		{
			P2.SetActive(true);

		}







	}
	public void QuitBTn()
	{
		Application.Quit();
	}
	/// <summary>
	/// Single handler for the action button. It reads the object held in the player's
	/// PlayerConditioner.ColOye, stores it in col for cutting_ and Notcutting_, and branches on its
	/// exact name. Renaming a scene object therefore silently disables its step, and names are
	/// case-sensitive: "Rice" starts rice, while "RiceReady" picks up boxed rice.
	/// </summary>
	public void Action_Btn_F()
	{
		col = Player.GetComponent<PlayerConditioner>().ColOye.gameObject;
		if (col.name == "TruckDoor")
		{
			WantToGoPanel.SetActive(true);
		}
		else if (col.name == "Shop")
		{
			ShopPanel.SetActive(true);
		}
		else if (col.name == "Pizza")
		{
			PizzaPoint();
			sellItemsBtn.SetActive(false);
		}
		else if (col.name == "OlivePoint")
		{
			// Locks the station by turning off its collider, snaps the player to the station's
			// pose and hides the joystick. The actual work then happens while the cook button is
			// held, through cutting_ and the cutting branch of Update.
			OlivePoint_.GetComponent<Collider>().enabled = false;
			ActionBtn.SetActive(false);
			OlivePoint_.transform.GetChild(0).gameObject.SetActive(true);
			OlivePoint_.transform.GetChild(1).gameObject.SetActive(false);
			Player.transform.SetPositionAndRotation(OlivePoint_.transform.position, OlivePoint_.transform.rotation);
			CuttingSlider.gameObject.SetActive(true);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			CuttingBtn.SetActive(true);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "BoilChicken")
		{
			// Child 2 is switched on here, and the cooking branch of Update switches it off again
			// when the slider fills.
			BoilChicken.GetComponent<Collider>().enabled = false;
			ActionBtn.SetActive(false);
			BoilChicken.transform.GetChild(0).gameObject.SetActive(true);
			BoilChicken.transform.GetChild(1).gameObject.SetActive(false);
			BoilChicken.transform.GetChild(2).gameObject.SetActive(true);
			Player.transform.SetPositionAndRotation(BoilChicken.transform.position, BoilChicken.transform.rotation);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			CuttingSlider.gameObject.SetActive(true);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			CuttingBtn.SetActive(true);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "Bottel")
		{
			// Sets Interact now, and UseItem clears it one second later, so the pickup plays once.
			// PlayerBottel is the in-hand bottle shared with the rice and pasta branches.
			Player.GetComponent<Animator>().SetBool("Interact", true);
			Invoke(nameof(UseItem), 1);
			PlayerBottel.SetActive(true);
			Bottel.SetActive(false);
			BottelPoint.SetActive(true);
			StartObjective.text = " Now Pour this in Chicken !";
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "BottelPoint")
		{
			// Poses the player at child 3 of the bottle point and runs pourig after 5 seconds.
			// pourig undoes these child toggles and enables PizzaMaking.
			Player.GetComponent<Animator>().SetBool("pouring", true);
			BottelPoint.transform.GetChild(0).gameObject.SetActive(true);
			BottelPoint.transform.GetChild(2).gameObject.SetActive(true);
			BottelPoint.transform.GetChild(1).gameObject.SetActive(false);
			Player.transform.SetPositionAndRotation(BottelPoint.transform.GetChild(3).position, BottelPoint.transform.GetChild(3).rotation);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			Invoke("pourig", 5f);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);

		}


		else if (col.name == "PizzaMaking")
		{
			// Two timed follow-ups: pizzamakingparticals at 1.5 seconds shows child 3, and
			// makingpizzaAni at 7 seconds ends the animation and swaps PizzaMaking for BakePizza.
			Player.GetComponent<Animator>().SetBool("making", true);
			PizzaMaking.transform.GetChild(0).gameObject.SetActive(true);
			PizzaMaking.transform.GetChild(2).gameObject.SetActive(false);
			Invoke("pizzamakingparticals", 1.5f);

			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			Player.transform.SetPositionAndRotation(PizzaMaking.transform.GetChild(1).position, PizzaMaking.transform.GetChild(1).rotation);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
			Invoke("makingpizzaAni", 7);
		}
		else if (col.name == "BakePizza")
		{
			// The pizza travels as PizzaInHand with the Holding animation until the BakePoint
			// branch puts it in the oven.
			BakePizza.SetActive(false);
			PizzaInHand.SetActive(true);
			Player.GetComponent<Animator>().SetBool("Holding", true);
			BakePoint.SetActive(true);
			StartObjective.text = " Bake Pizza in Oven !";
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "BakePoint")
		{
			// Putting the pizza in starts the 20-second OvenTimer that Update runs. The oven
			// Animator's close bool is set to false here.
			PizzaInHand.SetActive(false);
			OvenWalaPizza.SetActive(true);
			Oven.GetComponent<Animator>().SetBool("close", false);
			Player.GetComponent<Animator>().SetBool("Holding", false);
			BakePoint.SetActive(false);
			StartObjective.text = " Wait for Pizza to get Baked !";
			OvenTimerSlider.gameObject.SetActive(true);
			OvenTimer = true;
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}



		//Rice
		else if (col.name == "Rice")
		{
			// RicePoint checks and spends the rice ingredients. The sell button is hidden whether
			// or not that check succeeds; the Pizza branch does the same.
			RicePoint();
			sellItemsBtn.SetActive(false);
		}
		else if (col.name == "VegPoint")
		{
			// The vegetable cut is held like the olive cut. The work continues in cutting_ and the
			// cut branch of Update.
			VegitablePoint.GetComponent<Collider>().enabled = false;
			ActionBtn.SetActive(false);
			VegitablePoint.transform.GetChild(0).gameObject.SetActive(true);
			VegitablePoint.transform.GetChild(1).gameObject.SetActive(false);
			Player.transform.SetPositionAndRotation(VegitablePoint.transform.position, VegitablePoint.transform.rotation);
			CuttingSlider.gameObject.SetActive(true);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			CuttingBtn.SetActive(true);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "SaltPoint")
		{
			// Salting is timed rather than held: saltoye runs after 3 seconds, restores control
			// and hands over to the rice bottle.
			SaltPoint.GetComponent<Collider>().enabled = false;
			ActionBtn.SetActive(false);
			SaltPoint.transform.GetChild(0).gameObject.SetActive(true);
			SaltPoint.transform.GetChild(1).gameObject.SetActive(false);
			SaltPoint.transform.GetChild(2).gameObject.SetActive(true);
			Player.transform.SetPositionAndRotation(SaltPoint.transform.position, SaltPoint.transform.rotation);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			Player.GetComponent<Animator>().SetBool("salt", true);
			Invoke("saltoye", 3);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "RiceBottel")
		{
			// Same pickup pattern as the pizza bottle, reusing PlayerBottel. It enables
			// RiceBottlePoint for the pour.
			Player.GetComponent<Animator>().SetBool("Interact", true);
			Invoke(nameof(UseItem), 1);
			PlayerBottel.SetActive(true);
			RiceBottle.SetActive(false);
			RiceBottlePoint.SetActive(true);
			StartObjective.text = " Now Pour this in Rice !";
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "RiceBottelPoint")
		{
			// Runs PouringSalt after 5 seconds. That call resets these child toggles and shows the
			// lid Dhkan.
			Player.GetComponent<Animator>().SetBool("pouring", true);
			RiceBottlePoint.transform.GetChild(0).gameObject.SetActive(true);
			RiceBottlePoint.transform.GetChild(2).gameObject.SetActive(true);
			RiceBottlePoint.transform.GetChild(1).gameObject.SetActive(false);

			Player.transform.SetPositionAndRotation(RiceBottlePoint.transform.GetChild(3).position, RiceBottlePoint.transform.GetChild(3).rotation);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			Invoke("PouringSalt", 5f);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "dhkan")
		{
			// The player carries the lid with the Holding animation, and DhkanPoint is enabled as
			// the drop target.
			Dhkan.SetActive(false);
			DhkanInHand.SetActive(true);
			DhkanPoint.SetActive(true);
			Player.GetComponent<Animator>().SetBool("Holding", true);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "DhaknaPoint")
		{
			// Placing the lid starts the 20-second PanTimer in Update.
			Player.GetComponent<Animator>().SetBool("Holding", false);
			DhkanInHand.SetActive(false);
			DhknOper.SetActive(true);
			DhkanPoint.SetActive(false);
			PanTimerSlider.gameObject.SetActive(true);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
			StartObjective.text = "Wait for Rice to get Ready!";
			PanTimer = true;

		}



		//Pasta

		else if (col.name == "PastaBoilChicken")
		{
			// Mirrors the BoilChicken branch for pasta. Holding the button then drives Boil in
			// Update.
			PastaChickenBoil.GetComponent<Collider>().enabled = false;
			ActionBtn.SetActive(false);
			PastaChickenBoil.transform.GetChild(0).gameObject.SetActive(true);
			PastaChickenBoil.transform.GetChild(1).gameObject.SetActive(false);
			PastaChickenBoil.transform.GetChild(2).gameObject.SetActive(true);
			Player.transform.SetPositionAndRotation(PastaChickenBoil.transform.position, PastaChickenBoil.transform.rotation);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			CuttingSlider.gameObject.SetActive(true);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			CuttingBtn.SetActive(true);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "pasta")
		{
			// PastaPoint checks and spends the pasta ingredients before the tip is raised. The
			// sell button is hidden either way.
			PastaPoint();
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
			sellItemsBtn.SetActive(false);




		}
		else if (col.name == "PastaBottel")
		{
			// Pasta bottle pickup, again reusing PlayerBottel. It enables PastaBottelPoint.
			Player.GetComponent<Animator>().SetBool("Interact", true);
			Invoke(nameof(UseItem), 1);
			PlayerBottel.SetActive(true);
			PastaBottel.SetActive(false);
			PastaBottelPoint.SetActive(true);
			StartObjective.text = " Now Pour this in Water !";
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "PastaBottelPoint")
		{
			// Runs PastaSalt after 5 seconds, which resets the point's children and shows the salt
			// to pick up.
			Player.GetComponent<Animator>().SetBool("pouring", true);
			PastaBottelPoint.transform.GetChild(0).gameObject.SetActive(true);
			PastaBottelPoint.transform.GetChild(2).gameObject.SetActive(true);
			PastaBottelPoint.transform.GetChild(1).gameObject.SetActive(false);
			Player.transform.SetPositionAndRotation(PastaBottelPoint.transform.GetChild(3).position, PastaBottelPoint.transform.GetChild(3).rotation);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			Invoke("PastaSalt", 5f);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);



		}
		else if (col.name == "salt")
		{
			// Reuses the rice step's SaltBox and enables PastaSaltPoint for the next action.
			Player.GetComponent<Animator>().SetBool("Interact", true);
			Invoke(nameof(UseItem), 1);
			SaltBox.SetActive(true);
			salt.SetActive(false);
			PastaSaltPoint.SetActive(true);
			StartObjective.text = " Now Pour this in Pasta !";
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "PastaSaltPoint")
		{
			// Timed like rice salting: Pastasaltoye follows after 3 seconds and banks the pasta
			// stock.
			PastaSaltPoint.GetComponent<Collider>().enabled = false;
			ActionBtn.SetActive(false);
			PastaSaltPoint.transform.GetChild(0).gameObject.SetActive(true);
			PastaSaltPoint.transform.GetChild(1).gameObject.SetActive(false);
			PastaSaltPoint.transform.GetChild(2).gameObject.SetActive(true);
			Player.transform.SetPositionAndRotation(PastaSaltPoint.transform.GetChild(3).position, PastaSaltPoint.transform.GetChild(3).rotation);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			PLayerCntOff();
			PlayerCam.SetActive(false);
			Player.GetComponent<Animator>().SetBool("salt", true);
			Invoke("Pastasaltoye", 3);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
		}
		else if (col.name == "tast")
		{

			// Sets PastaComp immediately, so the all-three check a few lines below can already
			// pass. PastaCompelete follows after 3 seconds to restore control.
			PastaComp = true;
			tast.GetComponent<Collider>().enabled = false;
			ActionBtn.SetActive(false);
			tast.transform.GetChild(0).gameObject.SetActive(true);
			tast.transform.GetChild(1).gameObject.SetActive(false);
			tast.transform.GetChild(2).gameObject.SetActive(true);
			Player.transform.SetPositionAndRotation(tast.transform.GetChild(3).position, tast.transform.GetChild(3).rotation);
			Chamcha.SetActive(true);
			AchivmentPanel.SetActive(true);
			Invoke(nameof(AchivmentPanlOff), 5);
			Player.GetComponent<Animator>().SetBool("tast", true);
			PLayerCntOff();
			PlayerCam.SetActive(false);

			Invoke("PastaCompelete", 3);

			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);


			StockPanel.GetComponent<Animator>().SetBool("up", true);
			Invoke("stockPanel_", 3);


			if (PizzaComp && PastaComp && RiceComp)
			{
				PizzaReady.SetActive(true);
				PizzaReady.transform.GetChild(0).gameObject.SetActive(true);
				StartObjective.text = " Sell all items now !";
			}
			StockPanel.GetComponent<Animator>().SetBool("up", true);
			Invoke("stockOff", 3);

		}

		else if (col.name == "PizzaReady")
		{
			// Hides the box the player picked up by deactivating col itself. The carried copy and
			// its trail are then shown.
			sellItemsBtn.SetActive(false);
			col.SetActive(false);
			PizzainHand.SetActive(true);
			Player.GetComponent<Animator>().SetBool("Holding", true);
			PizzaTrail.SetActive(true);
			StartObjective.text = "Put food boxes in Truck";
		}
		else if (col.name == "PastaReady")
		{
			col.SetActive(false);
			PastaInHand.SetActive(true);
			Player.GetComponent<Animator>().SetBool("Holding", true);
			PastaTrail.SetActive(true);
			StartObjective.text = "Put Pasta in Truck";


		}
		else if (col.name == "RiceReady")
		{
			col.SetActive(false);
			RiceInHand.SetActive(true);
			Player.GetComponent<Animator>().SetBool("Holding", true);
			RiceTrail.SetActive(true);
			StartObjective.text = "Put Rice in Truck";
		}
		else if (col.name == "door")
		{
			// Turns on the Animator of the touched door object.
			col.GetComponent<Animator>().enabled = true;
		}



		// Runs after every branch, including names that matched none. Each press therefore hides
		// the button until something shows it again.
		ActionBtn.SetActive(false);

	}

	void stockOff()
	{
		StockPanel.GetComponent<Animator>().SetBool("up", false);
	}

	/// <summary>
	/// Scheduled by the tast branch. It restores control, clears the taste station's children and
	/// the shared slider, and shows the entry points of unfinished dishes.
	/// </summary>
	void PastaCompelete()
	{
		PastaComp = true;
		PastaCompeletPanel.SetActive(true);

		Player.GetComponent<Animator>().SetBool("tast", false);
		PLayerCntOn();
		PlayerCam.SetActive(true);
		tast.transform.GetChild(0).gameObject.SetActive(false);
		tast.transform.GetChild(2).gameObject.SetActive(false);
		CuttingSlider.value = 0;
		Chamcha.SetActive(false);

		TipPanel.GetComponent<Animator>().SetBool("tipup", true);
		Invoke("tipoff", 3);





		if (!PizzaComp)
		{
			PizzaPoint_.SetActive(true);

		}

		if (!RiceComp)
		{
			RicePoint_.SetActive(true);
		}






		if (PlayerPrefs.GetInt("sold") == 1)
		{
			sellItemsBtn.SetActive(true);
		}




		StockPanel.GetComponent<Animator>().SetBool("up", true);
		Invoke("stockPanel_", 3);

		//analytics
		GoogleAnalytics.instance.LogScreen("Pasta Is Ready");

	}

	/// <summary>
	/// Brings the three entry points in line with the completion flags: finished dishes hide their
	/// point and unfinished ones show it. The hide checks and show checks are exclusive for each
	/// dish, so the final state depends only on the flags.
	/// </summary>
	public void CompOkBtn()
	{

		if (PizzaComp)
		{
			PizzaPoint_.SetActive(false);
		}
		if (PastaComp)
		{
			pasta_.SetActive(false);
		}
		if (RiceComp)
		{
			RicePoint_.SetActive(false);
		}



		if (!PastaComp)
		{
			pasta_.SetActive(true);

		}

		if (!RiceComp)
		{
			RicePoint_.SetActive(true);
		}

		if (!PizzaComp)
		{
			PizzaPoint_.SetActive(true);
		}


		if (PastaComp && RiceComp && PizzaComp)
		{
			PizzaReady.SetActive(true);

			StartObjective.text = " Now you can go out side and sell food !";
		}
		StockPanel.GetComponent<Animator>().SetBool("up", true);
		Invoke("stockPanel_", 3);



	}

	void pizzamakingparticals()
	{
		PizzaMaking.transform.GetChild(3).gameObject.SetActive(true);
	}

	/// <summary>
	/// Counts the pasta as made and banks five PastaAmount here, before the taste step; for
	/// example, 0 saved becomes 5. The objective text is written twice, and the second text is the
	/// one left on screen.
	/// </summary>
	void Pastasaltoye()
	{
		PastaComp = true;
		Player.GetComponent<Animator>().SetBool("salt", false);
		PlayerCam.SetActive(true);
		AchivmentPanel.SetActive(true);
		Invoke(nameof(AchivmentPanlOff), 5);
		PLayerCntOn();

		PastaSaltPoint.SetActive(false);
		PastaSaltPoint.GetComponent<Collider>().enabled = true;
		tast.SetActive(true);
		SaltBox.SetActive(false);
		PastaSaltPoint.transform.GetChild(2).gameObject.SetActive(false);
		StartObjective.text = " Taste if it is good or not !";



		StockPanel.transform.GetChild(2).gameObject.SetActive(true);
		StockPanel.SetActive(true);




		PlayerPrefs.SetInt("PastaAmount", PlayerPrefs.GetInt("PastaAmount") + 5);
		pasta = PlayerPrefs.GetInt("PastaAmount");
		PastaStockText.text = pasta.ToString() + "X";

		StartObjective.text = " Cook all items and go out side to sell food !";








	}


	/// <summary>
	/// Public form of the all-three completion check. When it passes, it shows PizzaReady and its
	/// first child.
	/// </summary>
	public void CheckOye()
	{
		if (PizzaComp && PastaComp && RiceComp)
		{
			PizzaReady.SetActive(true);
			PizzaReady.transform.GetChild(0).gameObject.SetActive(true);
			StartObjective.text = " Now you can go out side and sell food !";
		}
	}

	/// <summary>
	/// Scheduled 3 seconds after the SaltPoint branch. It hides SaltPoint and SaltBox and shows
	/// RiceBottle, the next pickup.
	/// </summary>
	void saltoye()
	{
		Player.GetComponent<Animator>().SetBool("salt", false);
		PlayerCam.SetActive(true);
		AchivmentPanel.SetActive(true);
		Invoke(nameof(AchivmentPanlOff), 5);

		PLayerCntOn();
		SaltPoint.SetActive(false);
		SaltPoint.GetComponent<Collider>().enabled = true;
		Player.GetComponent<Animator>().SetBool("salt", false);
		SaltBox.SetActive(false);
		SaltPoint.transform.GetChild(2).gameObject.SetActive(false);
		StartObjective.text = " Pickup Bottel !";
		RiceBottle.SetActive(true);
		SaltPoint.GetComponent<Collider>().enabled = true;
		TipPanel.GetComponent<Animator>().SetBool("tipup", true);
		Invoke("tipoff", 3);
	}

	/// <summary>
	/// Scheduled 7 seconds into pizza making. It clears the making children and the child 3 effect,
	/// then swaps PizzaMaking for BakePizza.
	/// </summary>
	void makingpizzaAni()
	{
		Player.GetComponent<Animator>().SetBool("making", false);
		PLayerCntOn();

		PizzaMaking.transform.GetChild(0).gameObject.SetActive(false);
		PizzaMaking.transform.GetChild(2).gameObject.SetActive(true);
		PizzaMaking.transform.GetChild(3).gameObject.SetActive(false);
		StartObjective.text = " Pickup Pizza and Bake in Oven !";
		PlayerCam.SetActive(true);
		PizzaMaking.SetActive(false);
		BakePizza.SetActive(true);
	}



	/// <summary>
	/// Scheduled 5 seconds after the pizza pour starts. It undoes BottelPoint's child toggles,
	/// removes the held bottle and enables PizzaMaking.
	/// </summary>
	void pourig()
	{
		Player.GetComponent<Animator>().SetBool("pouring", false);
		BottelPoint.transform.GetChild(0).gameObject.SetActive(false);
		BottelPoint.transform.GetChild(2).gameObject.SetActive(false);
		BottelPoint.transform.GetChild(1).gameObject.SetActive(true);
		StartObjective.text = " Get Pizza Ready !";
		BottelPoint.SetActive(false);
		PlayerBottel.SetActive(false);
		PLayerCntOn();
		PlayerCam.SetActive(true);

		PizzaMaking.SetActive(true);


	}

	void PastaPouringSalt()
	{
		Player.GetComponent<Animator>().SetBool("pouring", false);
		PastaBottelPoint.transform.GetChild(0).gameObject.SetActive(false);
		PastaBottelPoint.transform.GetChild(2).gameObject.SetActive(false);
		PastaBottelPoint.transform.GetChild(1).gameObject.SetActive(true);
		PastaBottelPoint.SetActive(false);
		PlayerBottel.SetActive(false);
		PLayerCntOn();
		PlayerCam.SetActive(true);
		StartObjective.text = " PickUp Lid !";
		Dhkan.SetActive(true);
	}
	/// <summary>
	/// Scheduled 5 seconds after the rice pour starts. It undoes the point's child toggles, returns
	/// control and shows the lid Dhkan.
	/// </summary>
	void PouringSalt()
	{
		Player.GetComponent<Animator>().SetBool("pouring", false);
		RiceBottlePoint.transform.GetChild(0).gameObject.SetActive(false);
		RiceBottlePoint.transform.GetChild(2).gameObject.SetActive(false);
		RiceBottlePoint.transform.GetChild(1).gameObject.SetActive(true);
		RiceBottlePoint.SetActive(false);
		PlayerBottel.SetActive(false);
		PLayerCntOn();
		PlayerCam.SetActive(true);
		StartObjective.text = " PickUp Lid !";
		Dhkan.SetActive(true);
	}

	/// <summary>
	/// Scheduled 5 seconds after the pasta pour starts. It shows the salt that the "salt" branch
	/// picks up next.
	/// </summary>
	void PastaSalt()
	{
		Player.GetComponent<Animator>().SetBool("pouring", false);
		PastaBottelPoint.transform.GetChild(0).gameObject.SetActive(false);
		PastaBottelPoint.transform.GetChild(2).gameObject.SetActive(false);
		PastaBottelPoint.transform.GetChild(1).gameObject.SetActive(true);
		PastaBottelPoint.SetActive(false);
		PlayerBottel.SetActive(false);
		PLayerCntOn();
		PlayerCam.SetActive(true);
		StartObjective.text = " PickUp Salt !";
		salt.SetActive(true);
	}
	void tastGood()
	{

	}

	/// <summary>
	/// Clears the Interact bool one second after a pickup sets it.
	/// </summary>
	void UseItem()
	{
		Player.GetComponent<Animator>().SetBool("Interact", false);
	}
	/// <summary>
	/// Closes the stash drawer and sets Stash_ to 0, so the next StashBtn press opens it again.
	/// </summary>
	public void PizzaBtn()
	{
		Stash.GetComponent<Animator>().SetBool("stash", false);
		Stash_ = 0;
	}

	/// <summary>
	/// Hides the joystick images and the run button instead of disabling whole objects. Each step
	/// that poses the player calls this, and the step's completion calls PLayerCntOn.
	/// </summary>
	public void PLayerCntOff()
	{
		joy_Stick_Image.enabled = false;
		JOyStickInnerImage.enabled = false;
		RunBtn.SetActive(false);
	}
	public void PLayerCntOn()
	{
		joy_Stick_Image.enabled = true;
		JOyStickInnerImage.enabled = true;
		RunBtn.SetActive(true);
	}


	public void PizzaChickenBtn()
	{

		// One chicken costs 100. The check reads saved cash, and spendCash deducts the price over
		// the following frames.
		if (PlayerPrefs.GetInt("cash") >= 100)
		{
			// Reloads the saved count before adding one, so the label and the key match the stored
			// value. The count is saved at once, while the cash drains over the following frames.
			ChickenCount = PlayerPrefs.GetInt("chicken");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(0).gameObject.SetActive(true);
			Chicken = true;
			ChickenCount++;
			ChickenT.text = ChickenCount.ToString() + "X";
			Stash.transform.GetChild(0).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(100));
			PlayerPrefs.SetInt("chicken", ChickenCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}




	}

	/// <summary>
	/// Scheduled 3 seconds after TruckBkBtn. It switches off child 1 of the chosen sale point.
	/// </summary>
	void salePointCamOff()
	{
		SalePointsOye[randomPPlnbr].transform.GetChild(1).gameObject.SetActive(false);
	}

	public void voidPackUpBn()
	{
		BackToKicthenPanel.SetActive(true);
	}


	/// <summary>
	/// Ends a sales trip. It sets the truck's child 0 Animator from open to close, frees the
	/// Rigidbody, shows the route back, clears the round's completion flags and miss count, and
	/// marks sold so that later dish completions offer the sell button.
	/// </summary>
	public void TruckBkBtn()
	{
		Truck.transform.GetChild(0).GetComponent<Animator>().SetBool("open", false);
		Truck.transform.GetChild(0).GetComponent<Animator>().SetBool("close", true);
		sellItemPanel.SetActive(false);
		Truck.GetComponent<Rigidbody>().isKinematic = false;
		KicthenBackPoint.SetActive(true);
		// TrucKBackPos runs at 2.5 seconds, before salePointCamOff at 3 seconds, so the truck is
		// moved under the fade first.
		Invoke(nameof(salePointCamOff), 3);
		Invoke(nameof(TrucKBackPos), 2.5f);
		StartObjective.text = " Follow the indicator and go back to Kicthen!";
		wrong = 0;
		PizzaComp = false;
		PastaComp = false;
		RiceComp = false;
		if (PlayerPrefs.GetInt("sold") != 1)
		{
			PlayerPrefs.SetInt("sold", 1);
		}
		// Deactivates indexes 0 to 4, so ParkRandomPPl must hold at least five customers.
		for (int i = 0; i <= 4; i++)
		{
			ParkRandomPPl[i].SetActive(false);
		}
		for (int i = 0; i <= 2; i++)
		{
			ParkRandomPPl[i].transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
			ParkRandomPPl[i].transform.GetChild(1).GetChild(i).gameObject.SetActive(false);
		}
		// Activates one of three objects matching the sale point chosen in sellBTn.
		if (randomPPlnbr == 0)
		{
			P2k.SetActive(true);
		}
		else if (randomPPlnbr == 1)
		{
			P1B.SetActive(true);
		}
		else if (randomPPlnbr == 2)
		{
			P2b.SetActive(true);
		}



	}
	public void TrucKBackPos()
	{
		// Teleports the truck to child 10 of the chosen sale point under a 2-second fade, then
		// turns the vehicle camera and controls back on.
		Truck.transform.SetPositionAndRotation(SalePointsOye[randomPPlnbr].transform.GetChild(10).position, SalePointsOye[randomPPlnbr].transform.GetChild(10).rotation);
		SalePointsOye[0].transform.GetChild(1).gameObject.SetActive(false);
		FadePanel.SetActive(true);
		Invoke(nameof(fade), 2);
		RccCnt.SetActive(true);
		RccCam.SetActive(true);

	}

	public void PizzaSaltBtn()
	{
		// Same pattern as PizzaChickenBtn, at 15 cash. The buy prices are 100 chicken, 15 salt, 25
		// olive, 25 chilly, 75 cheese, 150 rice, 40 onion, 125 noodles and 85 pasta.
		if (PlayerPrefs.GetInt("cash") >= 15)
		{
			SaltCount = PlayerPrefs.GetInt("salt");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(1).gameObject.SetActive(true);
			Salt = true;
			SaltCount++;
			SaltT.text = SaltCount.ToString() + "X";
			Stash.transform.GetChild(1).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(15));
			PlayerPrefs.SetInt("salt", SaltCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}
	}
	public void PizzaOliveBtn()
	{


		if (PlayerPrefs.GetInt("cash") >= 25)
		{
			OliveCount = PlayerPrefs.GetInt("olive");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(2).gameObject.SetActive(true);
			Olive = true;
			OliveCount++;
			OliveT.text = OliveCount.ToString() + "X";
			Stash.transform.GetChild(2).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(25));
			PlayerPrefs.SetInt("olive", OliveCount);
		}
		else
		{
			print("Not enough cash$!");
			NotEnoughCashPanel.SetActive(true);

		}


	}
	public void PizzaChillyBtn()
	{
		if (PlayerPrefs.GetInt("cash") >= 25)
		{
			ChillyCount = PlayerPrefs.GetInt("chilly");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(3).gameObject.SetActive(true);
			Chilly = true;
			ChillyCount++;
			ChillyT.text = ChillyCount.ToString() + "X";
			Stash.transform.GetChild(3).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(25));
			PlayerPrefs.SetInt("chilly", ChillyCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}



	}
	public void PizzaCheseBtn()
	{
		if (PlayerPrefs.GetInt("cash") >= 75)
		{
			CheseCount = PlayerPrefs.GetInt("chese");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(4).gameObject.SetActive(true);
			Chese = true;
			CheseCount++;
			CheseT.text = CheseCount.ToString() + "X";
			Stash.transform.GetChild(4).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(75));
			PlayerPrefs.SetInt("chese", CheseCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}




	}

	public void RiceBTn()
	{
		// At 150 this is the most expensive ingredient. With the seeded 350 cash a player can buy
		// two and keep 50.
		if (PlayerPrefs.GetInt("cash") >= 150)
		{
			RiceCount = PlayerPrefs.GetInt("rice");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(6).gameObject.SetActive(true);
			Rice = true;
			RiceCount++;
			RiceT.text = RiceCount.ToString() + "X";
			Stash.transform.GetChild(6).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(150));
			PlayerPrefs.SetInt("rice", RiceCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}
	}

	public void OnioBTn()
	{

		if (PlayerPrefs.GetInt("cash") >= 40)
		{
			OnionCount = PlayerPrefs.GetInt("onion");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(5).gameObject.SetActive(true);
			Onion = true;
			OnionCount++;
			OnionT.text = OnionCount.ToString() + "X";
			Stash.transform.GetChild(5).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(40));
			PlayerPrefs.SetInt("onion", OnionCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}



	}

	public void NoodlesBTn()
	{
		if (PlayerPrefs.GetInt("cash") >= 125)
		{
			NoodlesCount = PlayerPrefs.GetInt("noodles");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(7).gameObject.SetActive(true);
			Noodles = true;
			NoodlesCount++;
			NoodlesT.text = NoodlesCount.ToString() + "X";
			Stash.transform.GetChild(7).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(125));
			PlayerPrefs.SetInt("noodles", NoodlesCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}


	}

	public void PastaBTn()
	{
		if (PlayerPrefs.GetInt("cash") >= 85)
		{
			PastaCount = PlayerPrefs.GetInt("pasta");
			Ingrediants.SetActive(true);
			Ingrediants.transform.GetChild(8).gameObject.SetActive(true);
			Pasta = true;
			PastaCount++;
			PastaT.text = PastaCount.ToString() + "X";
			Stash.transform.GetChild(8).GetComponent<Collider>().enabled = true;
			StartCoroutine(spendCash(85));
			PlayerPrefs.SetInt("pasta", PastaCount);
		}
		else
		{
			NotEnoughCashPanel.SetActive(true);
			print("Not enough cash$!");

		}
	}

	public void StashBtn()
	{
		// Any value other than 0 or 1 matches neither branch, so the button would do nothing until
		// Stash_ is reset.
		if (Stash_ == 0)
		{
			Stash.GetComponent<Animator>().SetBool("stash", true);
			Stash_ = 1;
		}
		else if (Stash_ == 1)
		{
			Stash.GetComponent<Animator>().SetBool("stash", false);
			Stash_ = 0;
		}
	}



	public void tipBtn()
	{
		// Same two-state toggle as StashBtn, driving the tip panel's tipup bool.
		if (tip == 0)
		{
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);

			tip = 1;
		}

		else if (tip == 1)
		{
			TipPanel.GetComponent<Animator>().SetBool("tipup", false);

			tip = 0;

		}
	}

	public void StockBtn()
	{
		// Same two-state toggle, driving the stock panel's up bool. The timed stockOff and
		// stockPanel_ calls lower the panel without changing stock.
		if (stock == 0)
		{
			StockPanel.GetComponent<Animator>().SetBool("up", true);

			stock = 1;
		}

		else if (stock == 1)
		{
			StockPanel.GetComponent<Animator>().SetBool("up", false);

			stock = 0;

		}
	}




	#region Level Stuff







	/// <summary>
	/// Advances the saved CurentLevel by one and caps it at 9: 8 becomes 9, and 9 stays 9.
	/// CancelInvoke drops any pending timed call to Next, so a press and a scheduled call cannot
	/// both advance the level.
	/// </summary>
	public void Next()
	{
		CancelInvoke("Next");
		if (PlayerPrefs.GetInt("CurentLevel") < 9)
		{
			PlayerPrefs.SetInt("CurentLevel", PlayerPrefs.GetInt("CurentLevel") + 1);
		}


	}



	/// <summary>
	/// Uses timeScale 0.001 rather than 0, so scaled timers and Invoke delays still run, 1000 times
	/// slower: a 3-second tipoff would take about 50 minutes of real time.
	/// </summary>
	public void GameOver()
	{

		LevelFailedPanel.SetActive(true);
		Time.timeScale = 0.001f;
	}
	/// <summary>
	/// Same slow-down as GameOver; ResumeBtn restores the scale to 1.
	/// </summary>
	public void PauseBtn()
	{
		PausePanel.SetActive(true);
		Time.timeScale = 0.001f;
	}


	public void ResumeBtn()
	{
		PausePanel.SetActive(false);
		Time.timeScale = 1;
	}
	/// <summary>
	/// timeScale is global and carries over into the next scene, so it is reset to 1 before loading
	/// the menu.
	/// </summary>
	public void HomeBtn()
	{

		Time.timeScale = 1;
		LoadingPanel.SetActive(true);
		StartCoroutine(LoadAsyncronously("menu"));


	}

	/// <summary>
	/// Reloads the "Game" scene through the same progress coroutine and resets timeScale for it.
	/// </summary>
	public void RestartBtn()
	{
		LoadingPanel.SetActive(true);


		StartCoroutine(LoadAsyncronously("Game"));






		Time.timeScale = 1;
	}

	#endregion

	/// <summary>
	/// With no network reported, it only shows NotConToInternetPanel. Otherwise it adds 300 to the
	/// saved cash, updates the label, closes the not-enough-cash panel and then calls
	/// AddsCalling.Show_Rewarded_Ads.
	/// </summary>
	public void Free_Cash()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			NotConToInternetPanel.SetActive(true);
		}
		else
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 300);
			CashText.text = PlayerPrefs.GetInt("cash").ToString() + "$";
			NotEnoughCashPanel.SetActive(false);

			AddsCalling.Show_Rewarded_Ads();
			//analytics
			GoogleAnalytics.instance.LogScreen("Rewarded Video ");
		}
	}


	/// <summary>
	/// Entry to the pasta chain. It needs at least one each of chicken, salt, chilly, pasta and
	/// noodles and spends one of each; otherwise it shows NotEnoughIngredintsPanel and spends
	/// nothing. Example: salt at 1 and the rest at 3 passes and leaves salt at 0.
	/// </summary>
	public void PastaPoint()
	{
		if (PlayerPrefs.GetInt("chicken") >= 1 && PlayerPrefs.GetInt("salt") >= 1 && PlayerPrefs.GetInt("chilly") >= 1 && PlayerPrefs.GetInt("pasta") >= 1 && PlayerPrefs.GetInt("noodles") >= 1)
		{
			PlayerPrefs.SetInt("chicken", PlayerPrefs.GetInt("chicken") - 1);
			PlayerPrefs.SetInt("salt", PlayerPrefs.GetInt("salt") - 1);
			PlayerPrefs.SetInt("chilly", PlayerPrefs.GetInt("chilly") - 1);

			PlayerPrefs.SetInt("pasta", PlayerPrefs.GetInt("pasta") - 1);

			PlayerPrefs.SetInt("noodles", PlayerPrefs.GetInt("noodles") - 1);


			ChickenT.text = PlayerPrefs.GetInt("chicken").ToString() + "X";
			SaltT.text = PlayerPrefs.GetInt("salt").ToString() + "X";
			ChillyT.text = PlayerPrefs.GetInt("chilly").ToString() + "X";

			PastaT.text = PlayerPrefs.GetInt("pasta").ToString() + "X";

			NoodlesT.text = PlayerPrefs.GetInt("noodles").ToString() + "X";



			StartObjective.text = "Boil water and put ingrediants in it!";
			PastaChickenBoil.SetActive(true);
			ActionBtn.SetActive(false);
			pasta_.SetActive(false);
			Chamcha.SetActive(true);
			RicePoint_.SetActive(false);
			PizzaPoint_.SetActive(false);
			// Runs after spending, so the icon of any ingredient that just reached 0 disappears.
			hideEmptyStashIcons();


			//analytics
			GoogleAnalytics.instance.LogScreen("Started Making Pasta ");









		}
		else
		{
			print("You need ingrediants");
			NotEnoughIngredintsPanel.SetActive(true);
			// On failure, the icons of items still in stock are shown again, so the player can see
			// what is missing.
			showStockedStashIcons();
		}




	}
	/// <summary>
	/// This mirrors hideEmptyStashIcons(): it shows icons for counts above 0 and leaves zero-count
	/// icons as they are.
	/// </summary>
	void showStockedStashIcons()
	{

		if (PlayerPrefs.GetInt("chicken") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("salt") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("chilly") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("onion") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(5).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("olive") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("chese") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(4).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("rice") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(6).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("pasta") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(8).GetChild(0).gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("noodles") > 0)
		{
			GameManager.instance.Stash.transform.GetChild(7).GetChild(0).gameObject.SetActive(true);
		}

	}

	/// <summary>
	/// Turns off only the icons whose saved count is exactly 0 and leaves the rest as they are,
	/// using the same index map as Start.
	/// </summary>
	void hideEmptyStashIcons()
	{
		if (PlayerPrefs.GetInt("chicken") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("salt") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("chilly") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("onion") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("olive") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("chese") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(4).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("rice") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(6).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("pasta") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt("noodles") == 0)
		{
			GameManager.instance.Stash.transform.GetChild(7).GetChild(0).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Entry to the pizza chain. It follows PastaPoint's rule but needs olive and cheese instead of
	/// pasta and noodles, and it reveals the olive station and the knife.
	/// </summary>
	public void PizzaPoint()
	{
		if (PlayerPrefs.GetInt("chicken") >= 1 && PlayerPrefs.GetInt("salt") >= 1 && PlayerPrefs.GetInt("chilly") >= 1 && PlayerPrefs.GetInt("olive") >= 1 && PlayerPrefs.GetInt("chese") >= 1)
		{

			PlayerPrefs.SetInt("chicken", PlayerPrefs.GetInt("chicken") - 1);
			PlayerPrefs.SetInt("salt", PlayerPrefs.GetInt("salt") - 1);
			PlayerPrefs.SetInt("chilly", PlayerPrefs.GetInt("chilly") - 1);

			PlayerPrefs.SetInt("olive", PlayerPrefs.GetInt("olive") - 1);

			PlayerPrefs.SetInt("chese", PlayerPrefs.GetInt("chese") - 1);


			ChickenT.text = PlayerPrefs.GetInt("chicken").ToString() + "X";
			SaltT.text = PlayerPrefs.GetInt("salt").ToString() + "X";
			ChillyT.text = PlayerPrefs.GetInt("chilly").ToString() + "X";

			OliveT.text = PlayerPrefs.GetInt("olive").ToString() + "X";

			CheseT.text = PlayerPrefs.GetInt("chese").ToString() + "X";





			StartObjective.text = "Press and Hold Cook Button and Cut Olives";
			OlivePoint_.SetActive(true);
			PizzaPoint_.SetActive(false);
			pasta_.SetActive(false);
			RicePoint_.SetActive(false);
			ActionBtn.SetActive(false);

			Knife.SetActive(true);
			RicePoint_.SetActive(false);
			hideEmptyStashIcons();


			//analytics
			GoogleAnalytics.instance.LogScreen("Started Making Pizza ");










		}
		else
		{
			print("You need ingrediants");
			NotEnoughIngredintsPanel.SetActive(true);
			showStockedStashIcons();
		}




	}
	/// <summary>
	/// Entry to the rice chain. It needs onion and rice alongside chicken, salt and chilly, and it
	/// reveals the vegetable station and the knife.
	/// </summary>
	public void RicePoint()
	{
		if (PlayerPrefs.GetInt("chicken") >= 1 && PlayerPrefs.GetInt("salt") >= 1 && PlayerPrefs.GetInt("chilly") >= 1 && PlayerPrefs.GetInt("onion") >= 1 && PlayerPrefs.GetInt("rice") >= 1)
		{

			PlayerPrefs.SetInt("chicken", PlayerPrefs.GetInt("chicken") - 1);
			PlayerPrefs.SetInt("salt", PlayerPrefs.GetInt("salt") - 1);
			PlayerPrefs.SetInt("chilly", PlayerPrefs.GetInt("chilly") - 1);

			PlayerPrefs.SetInt("onion", PlayerPrefs.GetInt("onion") - 1);

			PlayerPrefs.SetInt("rice", PlayerPrefs.GetInt("rice") - 1);


			ChickenT.text = PlayerPrefs.GetInt("chicken").ToString() + "X";
			SaltT.text = PlayerPrefs.GetInt("salt").ToString() + "X";
			ChillyT.text = PlayerPrefs.GetInt("chilly").ToString() + "X";

			OnionT.text = PlayerPrefs.GetInt("onion").ToString() + "X";

			RiceT.text = PlayerPrefs.GetInt("rice").ToString() + "X";



			StartObjective.text = "You need Cut Vegitables first";
			VegitablePoint.SetActive(true);
			PizzaPoint_.SetActive(false);
			pasta_.SetActive(false);
			ActionBtn.SetActive(false);

			Knife.SetActive(true);
			RicePoint_.SetActive(false);
			hideEmptyStashIcons();


			//analytics
			GoogleAnalytics.instance.LogScreen("Started Making Rice ");










		}
		else
		{
			print("You need ingrediants");
			NotEnoughIngredintsPanel.SetActive(true);
			showStockedStashIcons();
		}




	}

	/// <summary>
	/// Press half of the hold-to-work button. It sets the animation bool and the Update flag for
	/// the station named by col; any other col name does nothing.
	/// </summary>
	public void cutting_()
	{
		if (col.name == "OlivePoint")
		{
			Player.GetComponent<Animator>().SetBool("cutting", true);
			cutting = true;
		}
		else if (col.name == "BoilChicken")
		{
			Player.GetComponent<Animator>().SetBool("cook", true);
			cooking = true;
		}
		else if (col.name == "VegPoint")
		{
			Player.GetComponent<Animator>().SetBool("cutting", true);
			cut = true;
		}
		else if (col.name == "PastaBoilChicken")
		{
			Player.GetComponent<Animator>().SetBool("cook", true);
			Boil = true;
		}


	}
	/// <summary>
	/// Release half of the same button. It clears the flag and the animation but not the slider, so
	/// progress resumes on the next press.
	/// </summary>
	public void Notcutting_()
	{
		if (col.name == "OlivePoint")
		{
			Player.GetComponent<Animator>().SetBool("cutting", false);
			cutting = false;
		}
		else if (col.name == "BoilChicken")
		{
			Player.GetComponent<Animator>().SetBool("cook", false);
			cooking = false;
		}
		else if (col.name == "VegPoint")
		{
			Player.GetComponent<Animator>().SetBool("cutting", false);
			cut = false;
		}

		else if (col.name == "PastaBoilChicken")
		{
			Player.GetComponent<Animator>().SetBool("cook", false);
			Boil = false;
		}
	}


	public void EnteringCarStuffOff()
	{
		incar = true;
	}
	public void ExitingCarSTuffOn()
	{
		incar = false;
	}

	/// <summary>
	/// Places the player at truckPoint, picks sale point 0, 1 or 2, and marks it by activating its
	/// child 0. WantToGoYesBtn then reads that marker to choose K2P, P1 or P2.
	/// </summary>
	public void sellBTn()
	{
		Player.transform.SetPositionAndRotation(truckPoint.transform.position, truckPoint.transform.rotation);

		FadePanel.SetActive(true);
		Invoke("fade", 2f);
		StartObjective.text = " Now Go and Sell food !";
		randomPPlnbr = Random.Range(0, 3);
		SalePointsOye[randomPPlnbr].transform.GetChild(0).gameObject.SetActive(true);
		sell2ndtime = true;






	}


	public void Player_Run(bool run)
	{
		if (run)
		{
			PlayerAnim.SetBool("IsRun", true);
		}
		else if (!run)
		{
			PlayerAnim.SetBool("IsRun", false);
		}
	}
	/// <summary>
	/// Takes amount away from the saved cash a few units per frame, so the counter visibly ticks
	/// down. It reads the saved "cash" again before each step, so cash added
	/// or taken meanwhile is kept. Example: amount = 15 takes 5, then 5, then 1 five times, so cash
	/// drops by 15 over 7 frames.
	/// </summary>
	IEnumerator spendCash(int amount)
	{


		PlayerCash = PlayerPrefs.GetInt("cash");

		while (amount > 0)
		{
			yield return null;
			PlayerCash = PlayerPrefs.GetInt("cash");
			// Steps of 5 happen only while more than 5 remain. The last 5 units or fewer always go
			// one per frame, so amount lands exactly on 0 and never below.
			if (amount > 5)
			{
				PlayerCash -= 5;
				amount -= 5;
			}
			else
			{
				PlayerCash--;
				amount--;

			}
			// Writes back after every step, so another purchase draining at the same time takes
			// turns with this one frame by frame and the deductions add up. Example: 100 takes 19
			// steps of 5 and then 5 steps of 1, 24 frames in all.
			PlayerPrefs.SetInt("cash", PlayerCash);

			CashText.text = PlayerCash.ToString() + "$";



		}

	}



	/// <summary>
	/// Hides the angry face 2 seconds after a wrong-dish attempt shows it.
	/// </summary>
	void angryface_()
	{
		AngryFace.SetActive(false);
	}


	/// <summary>
	/// Lowers the stock panel 3 seconds after a sale or a completion raises it.
	/// </summary>
	void stockPanel_()
	{
		StockPanel.GetComponent<Animator>().SetBool("up", false);


	}









	/// <summary>
	/// Pizza button at a customer, who wants pizza when child 0 under their child 0 is active. If
	/// there is stock and pizza is wanted, one unit sells for 100 cash. If pizza is wanted but the
	/// cached pizza is 0, the customer walks to sale point child 9 and a miss is counted. If pizza
	/// is not wanted, the angry face shows and a miss is counted.
	/// </summary>
	public void SellPizza()
	{


		Debug.Log(pizza);




		if (PlayerPrefs.GetInt("PizzaAmount") >= 1 && ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(0).gameObject.activeInHierarchy)
		{

			if (PlayerPrefs.GetInt("PizzaAmount") >= 1)
			{
				// The saved amount minus one becomes the new stock; for example, 5 saved leaves 4.
				pizza = PlayerPrefs.GetInt("PizzaAmount") - 1;

			}

			PlayerPrefs.SetInt("PizzaAmount", pizza);
			PizzaStockText.text = pizza.ToString() + "X";

			ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
			TruckChef.GetComponent<Animator>().SetBool("use", true);
			// item runs 1.5 seconds later and sends the customer off holding the dish; the pasta
			// and rice sales wait 0.1 seconds.
			Invoke("item", 1.5f);
			PizzaSellBtn.SetActive(false);
			PastaSellBtn.SetActive(false);
			RiceSellBtn.SetActive(false);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("idle", false);

			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 100);
			// Each pizza sale raises AIConditioner.instance.PizzaProb by one.
			AIConditioner.instance.PizzaProb++;
			CashText.text = PlayerPrefs.GetInt("cash").ToString() + "$";


			StockPanel.GetComponent<Animator>().SetBool("up", true);
			Invoke("stockPanel_", 3);
		}
		else if (pizza == 0 && ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(0).gameObject.activeInHierarchy)
		{
			Debug.Log("Not enough pizza go and make in kicthen !");
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("walk", true);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talk", false);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);

			StartObjective.text = "  Not enough pizza go and make in kicthen! !";

			ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(AIConditioner.instance.thing).gameObject.SetActive(false);
			instance.SalePointsOye[instance.randomPPlnbr].transform.GetChild(9).gameObject.SetActive(true);
			instance.Truck.transform.GetChild(1).GetComponent<Animator>().SetBool("no", true);
			Invoke("no", 3);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<AICharacterControl>().target = SalePointsOye[randomPPlnbr].transform.GetChild(9);
			PizzaSellBtn.SetActive(false);
			PastaSellBtn.SetActive(false);
			RiceSellBtn.SetActive(false);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("idle", false);
			wrong += 1;



		}

		else if (!ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(0).gameObject.activeInHierarchy)
		{
			Debug.Log(" Give right food !");
			AngryFace.SetActive(true);
			Invoke("angryface_", 2);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talkshak", true);
			Invoke("talkshak", 3);

			StartObjective.text = " Give right food ! !";
			wrong += 1;
		}

		// Four misses since the last reset, of any kind across the three sell methods, open
		// OutOfFoodPanel. For example, two wrong dishes plus two out-of-stock requests reach 4.
		if (wrong >= 4)
		{
			OutOfFoodPanel.SetActive(true);
			GoogleAnalytics.instance.LogScreen("Out of Food panel");
		}


		TruckConditioner.instance.closeup = false;
		TruckConditioner.instance.back = true;


	}

	/// <summary>
	/// Clears the customer's talkshak bool 3 seconds after a wrong-dish attempt sets it.
	/// </summary>
	void talkshak()
	{
		ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talkshak", false);
	}

	void off()
	{
		TruckConditioner.instance.SaleView = false;
	}

	/// <summary>
	/// Sets the miss count back to 0 so the out-of-food panel needs four new misses.
	/// </summary>
	public void WrongRestetBtn()
	{
		wrong = 0;
	}


	/// <summary>
	/// Pasta version of SellPizza, keyed to wanted-item child 2 and raising PastaProb. Its
	/// out-of-stock branch also hides the pasta marker directly.
	/// </summary>
	public void SellPasta()
	{


		if (PlayerPrefs.GetInt("PastaAmount") >= 1 && ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(2).gameObject.activeInHierarchy)
		{

			if (PlayerPrefs.GetInt("PastaAmount") >= 1)
			{
				pasta = PlayerPrefs.GetInt("PastaAmount") - 1;
			}
			PlayerPrefs.SetInt("PastaAmount", pasta);
			PastaStockText.text = pasta.ToString() + "X";
			ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
			TruckChef.GetComponent<Animator>().SetBool("use", true);
			Invoke("item", .1f);
			PizzaSellBtn.SetActive(false);
			PastaSellBtn.SetActive(false);
			RiceSellBtn.SetActive(false);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("idle", false);
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 100);
			AIConditioner.instance.PastaProb++;
			CashText.text = PlayerPrefs.GetInt("cash").ToString() + "$";

			StockPanel.GetComponent<Animator>().SetBool("up", true);
			Invoke("stockPanel_", 3);
		}
		else if (pasta == 0 && ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(2).gameObject.activeInHierarchy)
		{
			Debug.Log("Not enough pasta go and make in kicthen !");
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("walk", true);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talk", false);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("idle", false);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
			StartObjective.text = "  Not enough pasta go and make in kicthen! !";
			instance.Truck.transform.GetChild(1).GetComponent<Animator>().SetBool("no", true);
			Invoke("no", 3);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<AICharacterControl>().target = SalePointsOye[randomPPlnbr].transform.GetChild(9);
			instance.SalePointsOye[instance.randomPPlnbr].transform.GetChild(9).gameObject.SetActive(true);
			PizzaSellBtn.SetActive(false);
			PastaSellBtn.SetActive(false);
			RiceSellBtn.SetActive(false);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(2).gameObject.SetActive(false);


			wrong += 1;
		}

		else if (!ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(2).gameObject.activeInHierarchy)
		{
			Debug.Log(" Give Right food !");
			AngryFace.SetActive(true);
			Invoke("angryface_", 2);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);

			StartObjective.text = " Give right food ! !";

			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talkshak", true);

			Invoke("talkshak", 3);

			wrong += 1;
		}
		if (wrong >= 4)
		{
			OutOfFoodPanel.SetActive(true);
			GoogleAnalytics.instance.LogScreen("Out of Food panel");
		}


		TruckConditioner.instance.closeup = false;
		TruckConditioner.instance.back = true;

	}

	/// <summary>
	/// Rice version of SellPizza, keyed to wanted-item child 1 and raising RiceProb. Its
	/// out-of-stock branch tests rice &lt;= 0.
	/// </summary>
	public void SellRice()
	{




		if (PlayerPrefs.GetInt("RiceAmount") >= 1 && ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(1).gameObject.activeInHierarchy)
		{

			if (PlayerPrefs.GetInt("RiceAmount") >= 1)
			{
				rice = PlayerPrefs.GetInt("RiceAmount") - 1;
			}

			PlayerPrefs.SetInt("RiceAmount", rice);
			RiceStockText.text = rice.ToString() + "X";
			ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
			TruckChef.GetComponent<Animator>().SetBool("use", true);
			Invoke("item", .1f);
			PizzaSellBtn.SetActive(false);
			PastaSellBtn.SetActive(false);
			RiceSellBtn.SetActive(false);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("idle", false);
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 100);
			AIConditioner.instance.RiceProb++;
			CashText.text = PlayerPrefs.GetInt("cash").ToString() + "$";

			StockPanel.GetComponent<Animator>().SetBool("up", true);
			Invoke("stockPanel_", 3);
		}
		else if (rice <= 0 && ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(1).gameObject.activeInHierarchy)
		{
			Debug.Log("Not enough rice go and make in kicthen !");
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("walk", true);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talk", false);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
			StartObjective.text = "  Not enough rice go and make in kicthen! !";

			ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(AIConditioner.instance.thing).gameObject.SetActive(false);
			instance.SalePointsOye[instance.randomPPlnbr].transform.GetChild(9).gameObject.SetActive(true);
			instance.Truck.transform.GetChild(1).GetComponent<Animator>().SetBool("no", true);
			Invoke("no", 3);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<AICharacterControl>().target = SalePointsOye[randomPPlnbr].transform.GetChild(9);
			PizzaSellBtn.SetActive(false);
			PastaSellBtn.SetActive(false);
			RiceSellBtn.SetActive(false);
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("idle", false);


			wrong += 1;
		}

		else if (!ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(1).gameObject.activeInHierarchy)
		{
			Debug.Log(" Give right food !");
			AngryFace.SetActive(true);
			Invoke("angryface_", 2);
			TipPanel.GetComponent<Animator>().SetBool("tipup", true);
			Invoke("tipoff", 3);
			StartObjective.text = " Give right food ! !";
			ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talkshak", true);
			Invoke("talkshak", 3);
			wrong += 1;
		}


		if (wrong >= 4)
		{
			OutOfFoodPanel.SetActive(true);
			GoogleAnalytics.instance.LogScreen("Out of Food panel");
		}


		TruckConditioner.instance.closeup = false;
		TruckConditioner.instance.back = true;
	}

	/// <summary>
	/// Opens the return prompt and clears the completion flags, so the next kitchen round starts
	/// with no dish counted as made.
	/// </summary>
	public void areyousureyouwanttogobtn()
	{
		BackToKicthenPanel.SetActive(true);
		PizzaComp = false;
		PastaComp = false;
		RiceComp = false;
		GoogleAnalytics.instance.LogScreen("Are you sure you want to go back to kithen Panel");
	}



	/// <summary>
	/// Clears the truck child 1 Animator's no bool 3 seconds after an out-of-stock attempt sets it.
	/// </summary>
	void no()
	{
		instance.Truck.transform.GetChild(1).GetComponent<Animator>().SetBool("no", false);

	}



	/// <summary>
	/// Scheduled after a successful sale. It resets the chef's use bool, shows pesyPlus for 2
	/// seconds through pesy, shows the carried item at index AIConditioner.instance.thing under the
	/// customer's child 1, and sends the customer toward sale point child 9.
	/// </summary>
	public void item()
	{
		AIConditioner.instance.shopItems[AIConditioner.instance.thing].SetActive(true);
		TruckChef.GetComponent<Animator>().SetBool("use", false);
		pesyPlus.gameObject.SetActive(true);
		ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("holding", true);
		ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("walk", true);
		ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talk", false);
		ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(1).GetChild(AIConditioner.instance.thing).gameObject.SetActive(true);
		instance.SalePointsOye[instance.randomPPlnbr].transform.GetChild(9).gameObject.SetActive(true);
		Invoke("pesy", 2f);
		ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<AICharacterControl>().target = SalePointsOye[randomPPlnbr].transform.GetChild(9);
		AIConditioner.instance.shopItems[AIConditioner.instance.thing].SetActive(false);

	}
	public void pesy()
	{
		pesyPlus.gameObject.SetActive(false);

	}



	/// <summary>
	/// Divides progress by 0.9 because LoadSceneAsync reports at most 0.9 until the scene
	/// activates: 0.45 shows 50%, and 0.9 or more shows 100%. The coroutine ends once the load
	/// completes.
	/// </summary>
	IEnumerator LoadAsyncronously(string sceneName)
	{
		AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
		while (!operation.isDone)
		{

			float progress = Mathf.Clamp01(operation.progress / .9f);
			slider.value = progress;
			// The "00" format pads to two digits, so 0.05 shows "05%" and 1 shows "100%".
			ProgressText.text = (progress * 100f).ToString("00") + "%";
			yield return null;
		}
	}

	public void Rate()
	{
		AddsCalling.Show_Rating();
		//analytics
		GoogleAnalytics.instance.LogScreen("Chef Game play : Rateus Btn Clicked");
	}
	public void ShopAddOff()
	{
		NativeAdTest.instance.OnDestroy();
	}

	/// <summary>
	/// Available from the component's context menu in the Editor. Wiping every key makes the next
	/// Start treat the game as a first run and reseed 350 cash and three of each ingredient.
	/// </summary>
	[ContextMenu("DeletePref")]
	public void DeletePref()
	{

		PlayerPrefs.DeleteAll();
	}

}
