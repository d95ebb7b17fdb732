/*
 * Moves param.bcc along x by direction.x times distance, then hits enemies along the path; from x
 * 0 with distance 4, that is 0 to 4.
 */
using UnityEngine;

public class Skill_SwiftStrike : Skill
{
    public float distance;

    public override void Active(SkillParameter param)
    {
        Transform target = param.bcc.transform;
        float fromX = target.position.x;
        target.position = target.position + new Vector3(param.direction.x * distance, 0);
        HitEnemies(fromX, target.position.x);
    }
}
