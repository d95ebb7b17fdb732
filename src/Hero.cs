/*
 * The player character. Awake records it as the static instance and subscribes to the game pad,
 * and Update moves it each frame in the last pressed direction while it is alive. Death hands
 * control to StagePage, which may later call Resurrection.
 */
using UnityEngine;

public abstract class Hero : BaseCharacterController
{
    public static Hero instance;
    public int ultimateCount;
    public float jumpPower;
    public GamePad gamePad;
    Vector2 direction;

    protected override void Awake()
    {
        base.Awake();
        instance = this;
        gamePad.OnPressLeft += () => direction = Vector2.left;
        gamePad.OnPressRight += () => direction = Vector2.right;
        gamePad.OnStop += () => direction = Vector2.zero;
        // Jump sets y velocity at once, whereas left and right only change the direction that
        // Update applies.
        gamePad.OnPressJump += () => rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumpPower);
        gamePad.OnPressSkillA += SkillA;
        gamePad.OnPressSkillB += SkillB;
        gamePad.OnPressSkillC += SkillC;
    }
    protected override void Update()
    {
        base.Update();
        if (!isDeath)
            Move(direction);
    }
    protected abstract Skill GetNormalSkill();
    protected abstract Skill GetUltimateSkill();
    protected abstract void SkillA();
    protected abstract void SkillB();
    protected abstract void SkillC();
    public void Heal(int amount)
    {
        // Healing is capped at maxHp: with maxHp 100 and hp 90, Heal(30) leaves hp at 100.
        hp += amount;
        if (hp > maxHp)
            hp = maxHp;
    }
    protected override void Death()
    {
        base.Death();
        StagePage.GetInstance().OnHeroDeath();
    }
    public virtual void Resurrection()
    {
        isDeath = false;
        hp = maxHp;
    }
}
