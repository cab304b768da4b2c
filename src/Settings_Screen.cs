/*
 * Handlers for a settings screen that switch which of two indicator objects is active and save the
 * choice in PlayerPrefs: "Left" is 0 or 1 for the control side and "Sound" is 0 or 1, where On()
 * stores 0 and shows Off_, and Off() does the reverse.
 */
using UnityEngine;

public class Settings_Screen : MonoBehaviour
{
    public GameObject Left_Ok, Right_ok;
    public GameObject Off_, On_;
    public void LeftControl()
    {
        Right_ok.SetActive(false);
        Left_Ok.SetActive(true);
        PlayerPrefs.SetInt("Left", 0);
    }
    public void RightControl()
    {
        Right_ok.SetActive(true);
        Left_Ok.SetActive(false);
        PlayerPrefs.SetInt("Left", 1);
    }
    public void On()
    {
        On_.SetActive(false);
        Off_.SetActive(true);
        PlayerPrefs.SetInt("Sound", 0);
    }
    public void Off()
    {
        On_.SetActive(true);
        Off_.SetActive(false);
        PlayerPrefs.SetInt("Sound", 1);
    }

}
