/*
 * Editor helper that sizes a GridLayoutGroup's cells so a fixed count fills the RectTransform, run
 * from the Resize context menu; ExecuteInEditMode lets Awake cache the components outside play
 * mode.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode, RequireComponent(typeof(GridLayoutGroup))]
public class DynamicGridLayout : MonoBehaviour
{
    public int column;
    public int row;

    private GridLayoutGroup gridLayout;
    private RectTransform rectTransform;

    private void Awake()
    {
        gridLayout = GetComponent<GridLayoutGroup>();
        rectTransform = GetComponent<RectTransform>();
    }

    void Update()
    {
    }

    [ContextMenu("Resize")]
    private void Resize()
    {
        // Row divides the width and column the height, and both must be at least 1: width 500,
        // padding 10+10, spacing 20, row 4 gives (500-20-60)/4 = 105.
        float width = (rectTransform.rect.width
            - (gridLayout.padding.left + gridLayout.padding.right)
            - gridLayout.spacing.x * (row - 1)) / row;
        float height = (rectTransform.rect.height
            - (gridLayout.padding.top + gridLayout.padding.bottom)
            - gridLayout.spacing.y * (column - 1)) / column;
        gridLayout.cellSize = new Vector2(width, height);
    }
}
