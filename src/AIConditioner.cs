/*
 * Drives one customer's visit to the food truck through two trigger zones, working on the park
 * person that TruckConditioner.instance.randomnbr picks out of GameManager.instance.ParkRandomPPl.
 * Entering "food" starts that person talking, shows one random item from things, turns on the
 * truck close-up and the three sell buttons. Entering "wapis" ends the visit: it resets the
 * person's animations, hides their held items and sends them to a sale point chosen by
 * GameManager.instance.randomPPlnbr. Both branches depend on those two indices, which other
 * scripts set.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

public class AIConditioner : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static AIConditioner instance;
    bool saleview;
    public GameObject[] things;
    public bool random;
    public int thing;
    public int RP;
    public GameObject[] shopItems;
    public int PizzaProb;
    public int PastaProb;
    public int RiceProb;
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "food")
        {
            // This is undone by talk after two seconds, on whoever randomnbr points to at that
            // moment.
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talk", true);

            // randomthing only picks an item while this flag is true, so it is set just before the
            // call.
            random = true;
            randomthing();
            col.gameObject.SetActive(false);
            Invoke("talk", 2f);
            TruckConditioner.instance.closeup = true;

            GameManager.instance.PizzaSellBtn.SetActive(true);
            GameManager.instance.PastaSellBtn.SetActive(true);
            GameManager.instance.RiceSellBtn.SetActive(true);
        }

        if (col.gameObject.name == "wapis")
        {
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("walk", false);
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("holding", false);

            TruckConditioner.instance.RPP();

            gameObject.SetActive(false);

            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].SetActive(true);
            // Clears the three grandchildren under child 1 and, below, the three under child 0.
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(1).GetChild(2).gameObject.SetActive(false);

            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].transform.GetChild(0).GetChild(2).gameObject.SetActive(false);

            GameManager.instance.SalePointsOye[GameManager.instance.randomPPlnbr].transform.GetChild(8).gameObject.SetActive(true);
            // Child 8 of the chosen sale point is switched on and becomes the destination for
            // AICharacterControl.
            GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<AICharacterControl>().target = GameManager.instance.SalePointsOye[GameManager.instance.randomPPlnbr].transform.GetChild(8);
            col.gameObject.SetActive(false);
        }
    }

    void randomthing()
    {
        if (random == true)
        {
            // The upper bound is exclusive, so thing is 0, 1 or 2 and things needs at least three
            // entries.
            thing = Random.Range(0, 3);
            things[thing].SetActive(true);
            random = false;
        }
    }

    void talk()
    {
        GameManager.instance.ParkRandomPPl[TruckConditioner.instance.randomnbr].GetComponent<Animator>().SetBool("talk", false);
    }


    void OFF()
    {
        saleview = false;
    }

}
