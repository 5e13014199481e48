/*
 * Once, at start, sizes each grid cell so that col columns and row rows fill this RectTransform.
 * For example, 600 by 400 with a col of 3 and a row of 2 gives 200 by 200 cells. Both values must
 * be above zero.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UI_Scripts
{
    public class GridLayoutResizer : MonoBehaviour
    {
        public int col;
        public int row;

        void Start()
        {
            RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
            GridLayoutGroup grid = gameObject.GetComponent<GridLayoutGroup>();
            grid.cellSize = new Vector2((rectTransform.rect.width / col), (rectTransform.rect.height / row));
        }

        void Update()
        {

        }
    }
}
