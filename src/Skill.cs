/*
 * Base class for a hero's skills; HitEnemies reads the owner, so SetOwner must run first.
 */
using UnityEngine;

public class SkillParameter
{
    public string layer;
    public Vector2 direction;
    public BaseCharacterController bcc;
}

public abstract class Skill : MonoBehaviour
{
    protected Hero owner;
    public bool isActived;

    public void SetOwner(Hero owner)
    {
        this.owner = owner;
    }
    public abstract void Active(SkillParameter param);

    // 주인의 높이에서 두 x 사이에 있는 적들을 침
    protected void HitEnemies(float fromX, float toX)
    {
        Vector3 at = owner.transform.position;
        foreach (Enemy enemy in FindObjectsOfType<Enemy>())
        {
            Vector3 position = enemy.transform.position;
            // The product is at most zero only when x lies between fromX and toX, in either order.
            // From 2 to -2, x 0 gives -4 and is hit, while x 3 gives 5 and is not.
            if (Mathf.Abs(position.y - at.y) < 1 && (position.x - fromX) * (position.x - toX) <= 0)
                enemy.Hited(owner.damage);
        }
    }
}
