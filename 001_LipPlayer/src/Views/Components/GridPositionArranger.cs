/*
 * Packs items of given row and column spans into a grid of fixed width, adding rows as needed, for
 * GridListView's layout. GridCellPosition describes a cell or a span; its equality uses only row
 * and column, so list lookups match by location. GridPositionArranger keeps the free single cells
 * in row-major order and places each request at the first free cell where its whole span fits. It
 * then removes those cells, so later small items fill gaps left above by larger ones.
 */
using System;
using System.Collections.Generic;

namespace Lip.Player.Views.Components
{
    public class GridCellPosition
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
        public int PosNumber { get; set; }

        /// <summary>
        /// Spans and PosNumber are ignored, so a 2x2 span at (1,0) equals a single cell at (1,0);
        /// GetHashCode uses the same two fields to stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            var pos = obj as GridCellPosition;
            if (pos == null)
                return false;
            return pos.Row == Row && pos.Column == Column;
        }
        public override int GetHashCode()
        {
            var hashCode = 1084646500;
            hashCode = hashCode * -1521134295 + Row.GetHashCode();
            hashCode = hashCode * -1521134295 + Column.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            return $"CellPosition({Row},{Column},{RowSpan},{ColumnSpan})";
        }
    }

    public class GridCellPositionComparer : IComparer<GridCellPosition>
    {
        /// <summary>
        /// Orders row-major, row first and then column; equal row and column give 0 whatever the
        /// spans.
        /// </summary>
        public int Compare(GridCellPosition x, GridCellPosition y)
        {
            if (x.Row < y.Row)
                return -1;
            else if ((x.Row == y.Row) && (x.Column < y.Column))
                return -1;
            else if (x.Row > y.Row)
                return 1;
            else if ((x.Row == y.Row) && (x.Column > y.Column))
                return 1;
            else
                return 0;
        }
    }

    public class GridPositionArranger
    {
        /// <summary>
        /// Free single cells, sorted after each new row so that findCell scans from the top left.
        /// </summary>
        List<GridCellPosition> availablePositions = new List<GridCellPosition>();

        public int Columns { get; private set; }
        /// <summary>
        /// Number of rows created so far, which GridListView uses as its item row count.
        /// </summary>
        public int Rows { get; private set; }
        public GridPositionArranger(int columns)
        {
            Columns = columns;
        }
        
        /// <summary>
        /// Spans are clamped: row span at least 1, column span between 1 and Columns. Example with
        /// 3 columns: three 1x1 items fill row 0; a 2x2 item fails with only row 1 added, row 2 is
        /// added and it lands at (1,0); a following 1x1 goes to (1,2).
        /// </summary>
        public GridCellPosition Assign(int rowSpan = 1, int columnSpan = 1)
        {
            rowSpan = Math.Max(1, rowSpan);
            columnSpan = Math.Max(1, Math.Min(Columns, columnSpan));

            var retPos = findCell(rowSpan, columnSpan);

            while (retPos == null)
            {
                addAvailableCell(new GridCellPosition()
                {
                    Row = Rows,
                    Column = 0,
                    RowSpan = 1,
                    ColumnSpan = Columns
                });
                Rows++;
                retPos = findCell(rowSpan, columnSpan);
            }

            removeAvailableyCell(retPos);
            return retPos;
        }

        /// <summary>
        /// Returns a new position at the first free cell whose whole span is free, carrying the
        /// requested spans, or null when nothing fits.
        /// </summary>
        GridCellPosition findCell(int rowSpan, int columnSpan)
        {
            foreach (var p in availablePositions)
            {
                GridCellPosition g = new GridCellPosition()
                {
                    Row = p.Row,
                    Column = p.Column,
                    RowSpan = rowSpan,
                    ColumnSpan = columnSpan
                };
                if (checkAvailableCell(g))
                {
                    return g;
                }
            }
            return null;
        }

        /// <summary>
        /// Each covered cell is looked up by location; any missing one, including cells past the
        /// last column or row, fails the check.
        /// </summary>
        bool checkAvailableCell(GridCellPosition pos)
        {
            for (int i = 0; i < pos.RowSpan; i++)
            {
                for (int j = 0; j < pos.ColumnSpan; j++)
                {
                    if (!availablePositions.Contains(new GridCellPosition
                    {
                        Row = pos.Row + i,
                        Column = pos.Column + j,
                    }))
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Adds each single cell of the span once, then re-sorts; Assign passes a full-width,
        /// one-row span to open a new row.
        /// </summary>
        void addAvailableCell(GridCellPosition pos)
        {
            for (int i = 0; i < pos.RowSpan; i++)
            {
                for (int j = 0; j < pos.ColumnSpan; j++)
                {
                    var p = new GridCellPosition
                    {
                        Row = pos.Row + i,
                        Column = pos.Column + j
                    };
                    if (!availablePositions.Contains(p))
                        availablePositions.Add(p);
                }
            }
            availablePositions.Sort(new GridCellPositionComparer());
        }

        /// <summary>
        /// Removes every single cell covered by the placed span so that later requests cannot
        /// overlap it.
        /// </summary>
        void removeAvailableyCell(GridCellPosition pos)
        {
            for (int i = 0; i < pos.RowSpan; i++)
            {
                for (int j = 0; j < pos.ColumnSpan; j++)
                {
                    var p = new GridCellPosition
                    {
                        Row = pos.Row + i,
                        Column = pos.Column + j
                    };
                    if (availablePositions.Contains(p))
                        availablePositions.Remove(p);
                }
            }
        }
    }

}
