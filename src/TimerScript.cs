/*
 * Runs the level timer. Levels 0, 3 and 5 (Lev in PlayerPrefs) count seconds up to a fixed target,
 * and all other levels count down from a minute-and-second start. Update adds frame time to milli
 * and performs one tick per full second. When a target is reached, it shows the banner ad, swaps
 * the LevelMode panel for LevelComplete, plays the "Over" audio, writes the next Lev, and sets
 * Born to 1 and Mode to 0. It also sets once, so later frames stop ticking.
 */
using UnityEngine;


public class TimerScript : MonoBehaviour {


    float milli, sec;
    public float minutes;
    public GameObject Minutes_;
    bool once;
    int i;
   

    /// <summary>
    /// minutes is decremented here because each countdown minute is covered by sec starting at 60.
    /// Example: minutes 2 in the Inspector becomes 1; 60 ticks take sec to 0, then minutes becomes
    /// 0 and sec is 60 again; 60 more ticks reach 0 with minutes at 0 and finish the level, 120
    /// seconds in all.
    /// </summary>
    public void Start()
    {
        i = 0;
        minutes--;
        if (PlayerPrefs.GetInt("Lev") == 0 || PlayerPrefs.GetInt("Lev") == 3 || PlayerPrefs.GetInt("Lev") == 5)
        {
            sec = 0;
        }
        else
        {
            sec = 60;
        }
    }


    void Update()
    {
        if (!once)
        {
            // milli is reset to 0 only after a tick, so any time above one second is dropped on
            // each tick.
            if (milli < 1)
            {
                milli += Time.deltaTime;
            }
            else
            {
                if (PlayerPrefs.GetInt("Lev") == 0 || PlayerPrefs.GetInt("Lev") == 3 || PlayerPrefs.GetInt("Lev") == 5)
                {
                    sec++;
                    // Targets are reached on the tick where sec passes 20 for Lev 0 (the 21st
                    // tick), 40 for Lev 3 and 55 for Lev 5. Each completion writes the following
                    // Lev, so the later Lev checks in the same frame no longer match.
                    if (PlayerPrefs.GetInt("Lev") == 0)
                    {
                        if (sec > 20)
                        {
                            GameObject.Find("ADS").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
                            once = true;
                            GameManager.instance.InGameJoystickCanvas.SetActive(false);
                            PlayerPrefs.SetInt("Lev", 1);
                            Uiscripting.uiscript_ref.LevelMode.SetActive(false);
                            Uiscripting.uiscript_ref.LevelComplete.SetActive(true);
                            GameObject.FindGameObjectWithTag("Over").GetComponent<AudioSource>().Play();
                            PlayerPrefs.SetInt("Born", 1);
                            PlayerPrefs.SetInt("Mode", 0);

                        }
                    }
                    if (PlayerPrefs.GetInt("Lev") == 3)
                    {
                        if (sec > 40)
                        {
                            GameObject.Find("ADS").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
                            once = true;
                            GameManager.instance.InGameJoystickCanvas.SetActive(false);
                            PlayerPrefs.SetInt("Lev", 4);
                            Uiscripting.uiscript_ref.LevelMode.SetActive(false);
                            Uiscripting.uiscript_ref.LevelComplete.SetActive(true);
                            GameObject.FindGameObjectWithTag("Over").GetComponent<AudioSource>().Play();
                            PlayerPrefs.SetInt("Born", 1);
                            PlayerPrefs.SetInt("Mode", 0);

                        }
                    }
                    if (PlayerPrefs.GetInt("Lev") == 5)
                    {
                        if (sec > 55)
                        {
                            GameObject.Find("ADS").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
                            once = true;
                            GameManager.instance.InGameJoystickCanvas.SetActive(false);
                            PlayerPrefs.SetInt("Lev", 6);
                            Uiscripting.uiscript_ref.LevelMode.SetActive(false);
                            Uiscripting.uiscript_ref.LevelComplete.SetActive(true);
                            GameObject.FindGameObjectWithTag("Over").GetComponent<AudioSource>().Play();
                            PlayerPrefs.SetInt("Born", 1);
                            PlayerPrefs.SetInt("Mode", 0);

                        }
                    }
                    milli = 0;
                }
                else if (PlayerPrefs.GetInt("Lev") != 0 || PlayerPrefs.GetInt("Lev") != 3 || PlayerPrefs.GetInt("Lev") != 5)
                {
                    sec--;
                    milli = 0;
                    if (sec == 0)
                    {

                        // Once minutes is already 0, sec reaching 0 ends the level, and i keeps
                        // the finish from running twice.
                        if (minutes > 0)
                        {
                            minutes--;
                            sec = 60;

                        }
                        else
                        {
                            if (minutes == 0)
                            {
                                if (i == 0)
                                {
                                    i = 1;
                                    sec = 0;

                                    once = true;
                                    // At Lev 15 or more, the timer stops with once set, but no
                                    // completion screen is shown and Lev is not advanced.
                                    if (PlayerPrefs.GetInt("Lev") < 15)
                                    {
                                        GameObject.Find("ADS").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
                                        Uiscripting.uiscript_ref.LevelMode.SetActive(false);
                                        Uiscripting.uiscript_ref.LevelComplete.SetActive(true);
                                        GameObject.FindGameObjectWithTag("Over").GetComponent<AudioSource>().Play();
                                        PlayerPrefs.SetInt("Lev", PlayerPrefs.GetInt("Lev") + 1);
                                        GameManager.instance.InGameJoystickCanvas.SetActive(false);
                                        PlayerPrefs.SetInt("Born", 1);
                                        PlayerPrefs.SetInt("Mode", 0);
                                    }
                                }

                            }

                        }
                    }
                }
            }
            // Redrawn every frame while ticking. After a reset sec shows 60, so one minute left
            // reads "Timer:-  01:60".
            Minutes_.GetComponent<UILabel>().text = "Timer:-  0" + minutes + ":" + sec.ToString();

        }
        // Logs the stored Lev every frame, including after the timer has stopped.
        Debug.Log("Lev" + PlayerPrefs.GetInt("Lev"));
    }
}
