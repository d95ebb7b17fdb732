/*
 * Base for pages shown or hidden by activating their GameObject.
 */
using UnityEngine;

public class GamePage : MonoBehaviour
{
    public void Float(bool flag)
    {
        gameObject.SetActive(flag);
    }
}
