/*
 * Scales the spawn ratio by the hero's drop stat as a percentage: default 0.5 with drop 40 gives
 * 0.2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealPackGenerator : RatioGenerator
{
    protected override void UpdateGenerateRatio()
    {
        generateRatio = defaultGenerateRatio*StagePage.GetInstance().heroInventory.healPackDrop.value / 100.0f;
    }
}
