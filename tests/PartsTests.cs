/*
 * Tests small helpers: the "a~b" range parser, the After and DestroyAfter timing extensions,
 * DynamicGridLayout sizing, and Character's damage event.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Action = System.Action;

public class PartsTests : SceneTest
{
    [Fact]
    public void RandomIsBetweenItsBounds()
        => Assert.InRange("2~3".Random(), 2, 3);

    [Fact]
    public void AfterRunsTheActionOnceItsTimeHasPassedAndDestroyAfterDestroys()
    {
        bool ran = false;
        scene.gameManager.StartCoroutine(((Action)(() => ran = true)).After(1));
        scene.gamePad.DestroyAfter(1);
        // A delay of 1 has not elapsed after 9 steps but has by 11, for both the action and the
        // destroy.
        Engine.Step(9);
        Assert.False(ran || !Shown(scene.gamePad));
        Engine.Step(2);
        Assert.True(ran && !Shown(scene.gamePad));
    }

    [Fact]
    public void ResizeFitsTheCellsToTheRect()
    {
        DynamicGridLayout layout = StageScene.New<DynamicGridLayout>();
        layout.row = 2;
        layout.column = 1;
        // The layout is set to 2 rows and 1 column in a 100 by 50 rect, with 10 left padding and
        // 10 horizontal spacing.
        layout.gameObject.AddComponent<RectTransform>().rect = new Rect { width = 100, height = 50 };
        GridLayoutGroup grid = layout.gameObject.AddComponent<GridLayoutGroup>();
        grid.padding.left = 10;
        grid.spacing = new Vector2(10, 0);
        Object.Instantiate(layout).gameObject.SendMessage("Resize");
        // The expected 40 by 50 cell matches (100 - 10 - 10) / 2 by 50 / 1, with the row count of
        // 2 dividing the width.
        Assert.Equal(new Vector2(40, 50), Object.FindObjectsOfType<GridLayoutGroup>()[0].cellSize);
    }

    [Fact]
    public void SettingDamageStoresItAndTellsListeners()
    {
        Character character = new Character();
        int told = 0;
        character.OnUpdateDamage += () => told++;
        // Setting Damage updates the damage field and raises OnUpdateDamage exactly once.
        character.Damage = 7;
        Assert.Equal((7, 1), (character.damage, told));
    }
}
