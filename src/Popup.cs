/*
 * Base class for popups: Float shows one by activating its object, and the empty hooks are there
 * for subclasses.
 */
using UnityEngine;

public class Popup : MonoBehaviour
{
    protected virtual void Awake()
    {
    }
    protected virtual void OnEnable()
    {
    }
    protected virtual void OnDisable()
    {
    }
    public virtual void Float()
    {
        gameObject.SetActive(true);
    }
}
