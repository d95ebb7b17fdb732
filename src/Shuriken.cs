/*
 * Hits the character whose collider it enters for its damage, then removes itself; colliders
 * without a character are ignored.
 */
using UnityEngine;

public class Shuriken : MonoBehaviour
{
    public int damage;

    private void OnTriggerEnter2D(Collider2D collider)
    {
        BaseCharacterController target = collider.GetComponent<BaseCharacterController>();
        if (target == null)
            return;
        target.Hited(damage);
        Destroy(gameObject);
    }
}
