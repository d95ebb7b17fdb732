/*
 * Hero with three skills: a shuriken throw, a swift strike as the normal skill and a dragon sword
 * as the ultimate. Awake makes this hero the owner of each skill. SkillA swings the sword instead
 * of throwing while the dragon sword is active.
 */
using UnityEngine;

public class Genji : Hero
{
    [SerializeField]
    Skill_Shuriken shuriken;
    [SerializeField]
    Skill_SwiftStrike swiftStrike;
    [SerializeField]
    Skill_DragonSword draonSword;
    public SpriteRenderer bodySpriteRenderer;
    public Animator bodyAnimator;
    protected override void Awake()
    {
        base.Awake();

        shuriken.SetOwner(this);
        swiftStrike.SetOwner(this);
        draonSword.SetOwner(this);
    }
    protected override Skill GetNormalSkill()
    {
        return swiftStrike;
    }
    protected override Skill GetUltimateSkill()
    {
        return draonSword;
    }
    protected override void SkillA()
    {
        if (draonSword.isActived) {
            draonSword.Hack();
            bodyAnimator.SetTrigger("Attack");
            return;
        }
        bodyAnimator.SetTrigger("Attack");
        SkillParameter param = new SkillParameter();
        param.layer = "Hero Bullet";
        // A y rotation component of 0 is the unrotated pose, which faces left; a 180 degree turn
        // about y gives 1 and faces right.
        param.direction = (transform.rotation.y == 0) ? Vector2.left : Vector2.right;
        shuriken.Active(param);
    }
    protected override void SkillB()
    {
        // Does nothing when ultimateCount is 0.
        if (ultimateCount == 0)
            return;
        SkillParameter param = new SkillParameter();
        param.bcc = this;
        draonSword.Active(param);
    }
    protected override void SkillC()
    {
        SkillParameter param = new SkillParameter();
        param.direction = (transform.rotation.y == 0) ? Vector2.left : Vector2.right;
        param.bcc = this;
        swiftStrike.Active(param);
    }
    protected override void Death()
    {
        // Hides the separate body sprite before the base death logic; Resurrection shows it again.
        bodySpriteRenderer.enabled = false;
        base.Death();
    }
    public override void Resurrection()
    {
        bodySpriteRenderer.enabled = true;
        base.Resurrection();
    }
}
