/*
 * Active spends one ultimateCount and starts a coroutine from After(duration) that clears
 * isActived. Hack hits enemies up to range ahead of the owner, toward -x when rotation.y is 0.
 */
using System;
using UnityEngine;

public class Skill_DragonSword : Skill
{
    public float duration;
    public float range;

    public override void Active(SkillParameter param)
    {
        owner.ultimateCount--;
        isActived = true;
        StartCoroutine(((Action)(() => isActived = false)).After(duration));
    }
    public void Hack()
    {
        float x = owner.transform.position.x;
        HitEnemies(x, owner.transform.rotation.y == 0 ? x - range : x + range);
    }
}
