/*
 * Keeps a static reference to the most recently awakened instance and holds a share URL string.
 */
using UnityEngine;
public class ShareManager : MonoBehaviour
{
    public static ShareManager instance;

    public string shareURL;


    void Awake()
    {
        instance = this;
    }


}
