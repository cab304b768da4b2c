/*
 * Cycles a UISprite through frames named "1" to "14", one every half second, and restarts at "1"
 * on each enable. CancelInvoke runs first so that repeated enables do not stack a second Anim
 * chain.
 */
using UnityEngine;

public class SnakeAnim : MonoBehaviour {
    int i;
  
    void OnEnable()
    {
        CancelInvoke();
        i = 0;
        GetComponent<UISprite>().spriteName = (i + 1).ToString();
        if (transform.parent.transform.gameObject.activeSelf)
        {
            Invoke("Anim", 0.5f);
        }
        else
        {
            CancelInvoke();
        }
    }

    void Anim()
    {
        // When i reaches 13 ("14" shown), the next step returns to "1" with i reset to 0.
        if (i < 13)
        {
            i++;
            GetComponent<UISprite>().spriteName = (i + 1).ToString();
            Invoke("Anim", 0.5f);
           

        }
        else
        {
            GetComponent<UISprite>().spriteName = "1";
            i = 0;
            Invoke("Anim", 0.5f);
        }
    }

}
