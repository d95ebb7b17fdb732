/*
 * Base enemy behaviour. Each frame it looks up the hero, and once the hero is within sight
 * horizontally it approaches and attacks on a cooldown. It stays frozen until the hero first comes
 * within safetyDistance. Tier scaling sets hp and damage from prefab defaults. Death disables
 * colliders, plays effects and deactivates the object 0.8 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy : BaseCharacterController
{
    public AudioClip[] explosionSounds;
    public AudioClip shootSound;
    public float safetyDistance;
    [Header("--- Enemy ---")]
    public float minApproachDistance;
    public float attackDistance;             // 적과 이 거리만큼 가까워지면 공격
    public float attackDelay;        //초
    private float atAttack;
    public static float addingStatusRatePerStage = 0.2f;
    public int sight;  //플레이어의 반경 sight 안에 진입하면 플레이어를 향해 나아감
    protected Hero hero;
    protected bool isSafety = true;
    public bool isCloseUnit;

    protected override void Awake()
    {
        base.Awake();
        // Starting one delay in the past lets the first attack happen at once.
        atAttack = -attackDelay;
        hp = maxHp;
    }
    public virtual void SetTierDelta(TierDelta tierDelta)
    {
        // The +1 guarantees at least 1 hp: default 100 with tier hp 0.35 gives 36, and a delta of
        // 0 gives 1. Damage truncates, so 0.35 of 20 is 7.
        hp = maxHp = (int)(tierDelta.hp * defaultMaxHp)+1;
        damage = (int)(tierDelta.damage * defaultDamage);
    }
    protected override void Update()
    {
        base.Update();
        hero = Hero.instance;
        if (hero == null)
            return;
        if (sight < Mathf.Abs((hero.transform.position.x) - transform.position.x))
            return;   //이동하지 않음
        Approach(hero.transform);
        Attack(hero);
    }
    protected override void Death()
    {
        if (isDeath)
            return;
        base.Death();
        rigidbody2D.isKinematic = true;
        atAttack += 100;
        Collider2D[] colliders = GetComponents<Collider2D>();
        for (int i = 0; i < colliders.Length; i++)
            colliders[i].enabled = false;
        hitEffector.ActiveExplosion();
        audioManager.PlaySFX(explosionSounds);
        StartCoroutine(Death_());
    }
    IEnumerator Death_()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy();
    }
    public void Destroy()
    {
        // Deactivates instead of destroying, so the object stays in the hierarchy.
        gameObject.SetActive(false);
    }
    protected virtual bool Attack(BaseCharacterController target)
    {
        if (isDeath)
            return false;
        if (Time.time < atAttack + attackDelay)
            return false;  //공격 쿨타임을 체크
        //거리 체크
        Vector2 direction = target.transform.position - transform.position;
        // Compares squared distances to avoid a square root.
        if (attackDistance * attackDistance < direction.sqrMagnitude)
            return false;    //공격하지 않음
        atAttack = Time.time;

        animator.SetTrigger("Attack");
        return true;
    }
    protected virtual void Approach(Transform target)
    {
        if (isDeath)
        {
            Move(Vector2.zero);
            return;
        }
        Vector2 direction = target.position - transform.position;

        // Within minApproachDistance horizontally the enemy only turns to face the target and
        // stands still.
        if (Mathf.Abs(direction.x) < minApproachDistance)
        {
            Facing(direction);
            direction = Vector2.zero;
        }
        Move(direction);
    }
    public override void Move(Vector2 direction)
    {
        // The latch opens once: after the hero first comes inside safetyDistance, later moves pass
        // through even if the hero leaves that range.
        if (isSafety)
        {
            if (Mathf.Abs((hero.transform.position - transform.position).x) < safetyDistance)
                isSafety = false;
            else
                return;
        }
        base.Move(direction);
    }
}
