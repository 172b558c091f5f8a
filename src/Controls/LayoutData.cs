/*
 * Immutable value describing one grid measurement: how many children are visible, the size of each
 * cell, and how many rows and columns they fill.
 */
namespace UnitConverterApp.Controls
{
    internal struct LayoutData
    {
        public int VisibleChildCount { get; private set; }
        public Xamarin.Forms.Size CellSize { get; private set; }
        public int Rows { get; private set; }
        public int Columns { get; private set; }

        public LayoutData(int visibleChildCount, Xamarin.Forms.Size cellSize, int rows, int columns)
        {
            VisibleChildCount = visibleChildCount;
            CellSize = cellSize;
            Rows = rows;
            Columns = columns;
        }
    }
}
