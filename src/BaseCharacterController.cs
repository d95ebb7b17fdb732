/*
 * Holds the state shared by all characters. Awake caches the physics, animator, effect and audio
 * components and resets hp, damage and speed from their defaults. Move sets horizontal velocity
 * and facing, and Hited subtracts damage and calls Death once hp reaches zero.
 */
using UnityEngine;

public class BaseCharacterController : MonoBehaviour
{
    public int hp;
    public int maxHp;
    public int defaultMaxHp;
    public int damage;
    public int defaultDamage;
    public float speed;
    public float defaultSpeed;
    public float velocity;
    public bool isDeath;
    protected Rigidbody2D rigidbody2D;
    protected Animator animator;
    protected HitEffector hitEffector;
    protected AudioManager audioManager;

    protected virtual void Awake()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        hitEffector = GetComponent<HitEffector>();
        audioManager = AudioManager.GetInstance();
        hp = maxHp = defaultMaxHp;
        damage = defaultDamage;
        speed = defaultSpeed;
    }
    protected virtual void Update()
    {
    }
    protected virtual void Death()
    {
        isDeath = true;
        animator.SetTrigger("Death");
    }
    public virtual void Move(Vector2 direction)
    {
        // Only the sign of direction.x counts, so x 0.2 still gives full speed. The y velocity is
        // kept, so a fall or a jump continues.
        velocity = direction.x > 0 ? speed : direction.x < 0 ? -speed : 0;
        Facing(direction);
        rigidbody2D.velocity = new Vector2(velocity, rigidbody2D.velocity.y);
    }
    // 회전 y가 0이면 왼쪽을 봄
    protected void Facing(Vector2 direction)
    {
        if (direction.x != 0)
            transform.rotation = Quaternion.Euler(0, direction.x < 0 ? 0 : 180, 0);
    }
    public void Hited(int damage)
    {
        // A dead character takes no more hits, so Death cannot run twice before Resurrection
        // clears isDeath.
        if (isDeath)
            return;
        hp -= damage;
        if (hp <= 0)
            Death();
    }
}
