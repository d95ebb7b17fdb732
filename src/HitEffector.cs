/*
 * Shows a character's explosion effect by activating its explosion object.
 */
using UnityEngine;

public class HitEffector : MonoBehaviour
{
    public GameObject explosion;

    public void ActiveExplosion()
    {
        explosion.SetActive(true);
    }
}
