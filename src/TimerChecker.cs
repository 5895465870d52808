/*
 * Runs a countdown saved in PlayerPrefs, so that time passing while the object is disabled or the
 * app is closed still counts. OnEnable restores the remaining time by subtracting the wall-clock
 * time since the last saved timestamp. Update counts down each frame and saves the remaining time
 * and a timestamp. At zero it sets Done, clears the saved time and hides the object. Free_Cash
 * ends the timer early for 300 cash when online.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TimerChecker : MonoBehaviour
{
    public UnityEngine.UI.Text Timertxt;
    public float Timer = 180;
    public bool Done;
    public float remaningTime = 10;

    System.DateTime currentDate;
    System.DateTime oldDate;
    float floatTimeSpan;
    private void Awake()
    {
      
    }

    private void OnEnable()
    {
        Done = false;
        PlayerPrefs.SetInt("TimerDone", 1);
            // A stored 0, or a missing key, means no countdown is running, so a full one starts:
            // with Timer 180, remaningTime becomes 180.
            if (PlayerPrefs.GetFloat("RemaningTime") == 0)
            {
                remaningTime = Timer;
            }
        else
        {
            if (PlayerPrefs.HasKey("Timer"))
            {
                currentDate = System.DateTime.Now;
                print("currentDate: " + currentDate);

                System.DateTime oldDate = System.DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("Timer")));
                print("oldDate: " + oldDate);

                System.TimeSpan difference = currentDate.Subtract(oldDate);

                int days = difference.Days;
                int hours = difference.Hours;
                int minutes = difference.Minutes;
                int second = difference.Seconds;
                int milliSecond = difference.Milliseconds;

                // Adds the parts up to seconds, e.g. 1 day 2h 3m 4s 500ms gives
                // 86400+7200+180+4+0.5 = 93784.5.
                floatTimeSpan = days * 86400f + hours * 3600 + minutes * 60 + second + (((float)milliSecond) / 1000);

                print("Difference: " + floatTimeSpan);
            }
            // Without a saved timestamp, floatTimeSpan keeps its last value, 0 on first enable.
            // The result can go negative, e.g. 100 saved and 130 elapsed gives -30, which Update
            // treats as finished.
            remaningTime = PlayerPrefs.GetFloat("RemaningTime") - floatTimeSpan;
        }
        gameObject.SetActive(!Done);
    }

    private void Update()
    {
        if (remaningTime <= 0)
        {
            Done = true;
            PlayerPrefs.SetInt("TimerDone", 0);
            PlayerPrefs.SetFloat("RemaningTime", 0);
            GoogleAnalytics.instance.LogScreen("Timer Completed");

        }
        if (Done == false)
        {
            remaningTime -= Time.deltaTime;
            PlayerPrefs.SetFloat("RemaningTime", remaningTime);
            // The timestamp saved each frame is what OnEnable measures the absence from.
            PlayerPrefs.SetString("Timer", System.DateTime.Now.ToBinary().ToString());
        }
        gameObject.SetActive(!Done);
        OfferTimer();
    }

    private void OfferTimer()
    {
        float timeTaken = showCounter();
        // Parts are not zero-padded and hours wrap at 24: 3725.4 gives "1:2:5".
        string minutes = ((((int)timeTaken) % 3600) / 60).ToString("f0");
        string seconds = (((int)timeTaken) % 60).ToString("f0");
        string hours = ((int)timeTaken / 3600 % 24).ToString("f0");
        Timertxt.text =  hours + ":" + minutes + ":" + seconds;
    }

    public float showCounter()
    {
        return remaningTime;
    }
    public void Free_Cash()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Clearing the saved time restarts the full countdown on the next enable. Done stops
            // Update from saving the old remaining time again, and hides the timer.
            Done = true;
            PlayerPrefs.SetInt("TimerDone", 0);
            PlayerPrefs.SetFloat("RemaningTime", 0);
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 300);
            GameManager.instance.CashText.text = PlayerPrefs.GetInt("cash").ToString() + "$";
            AddsCalling.Show_Rewarded_Ads();
            GoogleAnalytics.instance.LogScreen("Rewarded Video : Timer");
        }
        else
        {
            // Offline, the countdown is left running and only the panel is shown.
            GameManager.instance.NotConToInternetPanel.SetActive(true);

        }
    }
}
