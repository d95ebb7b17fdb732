/*
 * Drone enemy that flies straight at the hero and dies on contact, hitting it once. It adds tier
 * scaling of speed to the base hp and damage scaling and sets its rigidbody velocity directly
 * after the base move.
 */
using UnityEngine;

public class Drone : Enemy
{
    public Drone()
    {
        
    }
    public override void SetTierDelta(TierDelta tierDelta)
    {
        base.SetTierDelta(tierDelta);
        // Truncated to an int: a tier speed of 0.5 with default speed 5 gives 2.
        speed = (int)(tierDelta.speed * defaultSpeed);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Collider2D collider = collision.collider;
        // A dead drone ignores further contacts, so the hero takes its damage only once.
        if (isDeath)
            return;
        if (collider.tag.Equals("Hero"))
        {
            Death();
            collider.GetComponent<Hero>().Hited(damage);
            GetComponent<Collider2D>().enabled = false;
        }
    }
    private void Hit(GameObject target)
    {
        if (target.tag.Equals("Hero"))
        {
            target.GetComponent<Hero>().Hited(damage);
        }
        GetComponent<Collider2D>().enabled = false;
        Death();
    }
    protected override void Approach(Transform target)
    {
        if (isDeath)
        {
            Move(Vector2.zero);
            return;
        }

        // Aims half a unit above the target's pivot; a squared length under 0.25 means within 0.5
        // units, which counts as a hit.
        Vector2 direction = target.position + new Vector3(0, 0.5f) - transform.position;

        if (direction.sqrMagnitude < 0.25f)
        {
            Hit(target.gameObject);
        }
        base.Move(direction);
        direction.Normalize();
        direction *= speed;
        rigidbody2D.velocity = direction;
        if (velocity == 0)
            animator.SetTrigger("Idle");
        else
            animator.SetTrigger("Move");
    }
}
