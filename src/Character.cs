/*
 * Recomputes damage when any of its inputs changes and pushes the result to a label. Each private
 * setter stores its input and calls UpdateDamage. That writes through Damage, which raises
 * OnUpdateDamage, and CharacterUI, subscribed in its constructor, redraws its text.
 */
using UnityEngine;
using UnityEngine.UI;

class Character
{
    public int damage;

    private int defaultDamage;
    private int strength;
    private int dfBanDamage;

    public event System.Action OnUpdateDamage;

    public int Damage
    {
        set
        {
            damage = value;
            if (OnUpdateDamage != null)
                OnUpdateDamage();
        }
    }
    private int DefaultDamage { set { defaultDamage = value; UpdateDamage(); } }
    private int Strength { set { strength = value; UpdateDamage(); } }
    private int DfBanDamage { set { dfBanDamage = value; UpdateDamage(); } }
    void UpdateDamage()
    {
        // Integer division makes strength count in steps of 250: strength 500 gives 500/250-1 = 1,
        // so damage is defaultDamage plus dfBanDamage, while strength under 250 gives -1.
        Damage = defaultDamage * (strength / 250 - 1) + dfBanDamage;
    }
}

public class CharacterUI
{
    Text damageText;
    Character character = new Character();
    CharacterUI()
    {
        character.OnUpdateDamage += UpdateDamage;
    }
    void UpdateDamage()
    {
        damageText.text = "Damage : " + character.damage;
    }
}
