/*
 * Spawns a shuriken at the owner's position, carrying the owner's current damage and placed on the
 * layer named in param. It moves at param.direction times speed, so the prefab needs a
 * Rigidbody2D.
 */
using UnityEngine;

public class Skill_Shuriken : Skill
{
    public Shuriken prefab;
    public float speed;

    public override void Active(SkillParameter param)
    {
        Shuriken shuriken = Instantiate(prefab);
        shuriken.damage = owner.damage;
        shuriken.transform.position = owner.transform.position;
        shuriken.gameObject.layer = LayerMask.NameToLayer(param.layer);
        shuriken.GetComponent<Rigidbody2D>().velocity = param.direction * speed;
    }
}
