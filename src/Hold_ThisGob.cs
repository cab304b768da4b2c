/*
 * Keeps an inspector-assigned GameObject reference in Next_gob; Start and Update are empty.
 */
using UnityEngine;

public class Hold_ThisGob : MonoBehaviour
{
    public GameObject Next_gob;

    void Start()
    {

    }

    void Update()
    {

    }
}
