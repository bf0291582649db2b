/*
 * A grid cell reports its row and column spans and accepts a position.
 */
namespace Lip.Player.Views.Components
{
    public interface IGridCellData
    {
        int RowSpan { get; }
        int ColumnSpan { get; }
        void SetPosition(int row, int column);
    }
}
