/*
 * On each enable, shows the left joystick pair or the right pair and hides the other, based on a
 * saved preference.
 */
using UnityEngine;

public class JoyEnable : MonoBehaviour
{
    public GameObject Leftjoy;
    public GameObject RightJoy;
    public GameObject LeftEner;
    public GameObject Rightener;

    void OnEnable()
    {
        // An unset "Left" key reads as 0, so the left pair is the default.
        if (PlayerPrefs.GetInt("Left") == 0)
        {
            Leftjoy.SetActive(true);
            LeftEner.SetActive(true);
            RightJoy.SetActive(false);
            Rightener.SetActive(false);
        }
        else
        {
            Leftjoy.SetActive(false);
            LeftEner.SetActive(false);
            RightJoy.SetActive(true);
            Rightener.SetActive(true);
        }

    }
}
