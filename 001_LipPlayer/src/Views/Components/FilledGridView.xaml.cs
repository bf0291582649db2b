/*
 * Lays out one view per item of a bound collection in a grid whose column count follows the
 * control's width. computeColumns divides the allocated width by MinCellWidth, clamps the result
 * between MinColumns and MaxColumns, and derives a cell height from CellAspectRatio. Views made
 * from ItemTemplate are kept in a dictionary keyed by item, so refreshCache, collection-change
 * handling and arrangeItems reuse an item's view instead of building a new one. arrangeItems
 * rebuilds the row definitions and places items left to right, then top to bottom, adding
 * fixed-height rows as needed. Changes to ItemsSource, to its items, to the width or to the sizing
 * properties can all end in arrangeItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// Grid for variable cell widths
    /// </summary>
    /// <remarks>
    /// Grid view with cells of a minimum width.
    /// Based on the minimum width, find the number of columns that best fills the available screen space,
    /// kept between MinColumns and MaxColumns.
    /// </remarks>
    public class FilledGridView : Grid
    {
        /// <summary>
        /// Guards cachedViews in refreshCache, fetchOrCreateView and removeView; a C# lock is
        /// re-entrant, so refreshCache can call the other two while already holding it.
        /// </summary>
        private readonly object lockObject;
        /// <summary>Container for Views to keep from recreating the view between reorders</summary>
        private Dictionary<Object, View> cachedViews;
        /// <summary>
        /// Cell size in device units from the last computeColumns; cellHeight becomes the absolute
        /// height of every row that addRow adds.
        /// </summary>
        private double cellWidth, cellHeight;
        /// <summary>
        /// gridColumns starts at 0, which makes arrangeItems do nothing until a positive width has
        /// been seen; gridRows counts the rows added during the current arrangement.
        /// </summary>
        private int gridRows, gridColumns;
        /// <summary>
        /// Marker (-1, -1) that findPos returns when no free slot is left; Equals on this struct
        /// compares both fields.
        /// </summary>
        private GridPos invalidGridPos;
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(FilledGridView), null, BindingMode.OneWay, validateValue: null, propertyChanged: OnItemsSourcePropertyChanged);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set
            {
                // An equal value returns early, so no extra property-changed notice is raised.
                if (Equals(ItemsSource, value))
                    return;
                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged(nameof(ItemsSource));
            }
        }

        /// <summary>
        /// Moves the CollectionChanged subscription from the old collection to the new one, so only
        /// the current source drives incremental updates. A source that does not implement
        /// INotifyCollectionChanged is still read here, but later changes to it are not seen.
        /// </summary>
        private static void OnItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= ((FilledGridView)bindable).OnItemsSourceCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += ((FilledGridView)bindable).OnItemsSourceCollectionChanged;
            }

            // Rebuild the cache when a whole new collection is set.
            ((FilledGridView)bindable).refreshCache();
            ((FilledGridView)bindable).arrangeItems();
        }
        /// <summary>
        /// Keeps the cache in step with an observable source: Reset triggers a full sync against
        /// ItemsSource, removed items lose their views and added items get one, then the whole grid
        /// is laid out again. For example, replacing one item raises Replace with one OldItems and
        /// one NewItems entry, so one view is dropped and one is built.
        /// </summary>
        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                refreshCache();
            }
            // OldItems and NewItems are null for some actions such as Reset, so an empty array is
            // looped over instead.
            foreach (var content in e.OldItems ?? new object[0])
            {
                removeView(content);
            }

            foreach (var content in e.NewItems ?? new object[0])
            {
                fetchOrCreateView(content);
            }
            arrangeItems();
        }

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(FilledGridView), null, BindingMode.OneWay);

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set
            {
                if (Equals(ItemTemplate, value))
                    return;
                SetValue(ItemTemplateProperty, value);
                OnPropertyChanged(nameof(ItemTemplate));
            }
        }

        /// <summary>
        /// Each propertyChanged callback recomputes the layout directly, since a binding sets the
        /// value without going through the CLR setter.
        /// </summary>
        public static readonly BindableProperty CellAspectRatioProperty =
            BindableProperty.Create(nameof(CellAspectRatio), typeof(double), typeof(FilledGridView), 1.0, BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) => ((FilledGridView)bindable).computeColumns(((FilledGridView)bindable).Width));

        /// <summary>
        /// Cell width divided by cell height; the default 1.0 gives square cells, and a ratio of
        /// 2.0 with 150-wide cells gives 75-high rows.
        /// </summary>
        public double CellAspectRatio
        {
            get => (double)GetValue(CellAspectRatioProperty);
            set
            {
                if (CellAspectRatio == value)
                    return;
                SetValue(CellAspectRatioProperty, value);
                OnPropertyChanged(nameof(CellAspectRatio));
            }
        }

        /// <summary>
        /// Smallest cell width wanted; with the default 100 and a width of 750, 7 columns fit.
        /// </summary>
        public static readonly BindableProperty MinCellWidthProperty =
            BindableProperty.Create(nameof(MinCellWidth), typeof(double), typeof(FilledGridView), 100.0, BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) => ((FilledGridView)bindable).computeColumns(((FilledGridView)bindable).Width));

        public double MinCellWidth
        {
            get => (double)GetValue(MinCellWidthProperty);
            set
            {
                if (MinCellWidth == value)
                    return;
                SetValue(MinCellWidthProperty, value);
                computeColumns(this.Width);
                OnPropertyChanged(nameof(MinCellWidth));
            }
        }

        /// <summary>
        /// Lower clamp on the column count, default 3. It wins over both the width and MaxColumns,
        /// so cells may end up narrower than MinCellWidth.
        /// </summary>
        public static readonly BindableProperty MinColumnsProperty =
            BindableProperty.Create(nameof(MinColumns), typeof(int), typeof(FilledGridView), 3, BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) => ((FilledGridView)bindable).computeColumns(((FilledGridView)bindable).Width));

        public int MinColumns
        {
            get => (int)GetValue(MinColumnsProperty);
            set
            {
                if (MinColumns == value)
                    return;
                SetValue(MinColumnsProperty, value);
                computeColumns(this.Width);
                OnPropertyChanged(nameof(MinColumns));
            }
        }

        /// <summary>
        /// Upper clamp, default 8; when the width fits more columns, cells grow wider than
        /// MinCellWidth.
        /// </summary>
        public static readonly BindableProperty MaxColumnsProperty =
            BindableProperty.Create(nameof(MaxColumns), typeof(int), typeof(FilledGridView), 8, BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) => ((FilledGridView)bindable).computeColumns(((FilledGridView)bindable).Width));

        public int MaxColumns
        {
            get => (int)GetValue(MaxColumnsProperty);
            set
            {
                if (MaxColumns == value)
                    return;
                SetValue(MaxColumnsProperty, value);
                computeColumns(this.Width);
                OnPropertyChanged(nameof(MaxColumns));
            }
        }
        /// <summary>
        /// Starts with a single star row and column and no spacing, so cell size comes only from
        /// the width divided by the column count.
        /// </summary>
        public FilledGridView()
        {
            this.lockObject = new Object();
            this.cachedViews = new Dictionary<object, View>();
            this.invalidGridPos = new GridPos { row = -1, col = -1 };
            this.Margin = new Thickness(0);
            this.Padding = new Thickness(0);
            this.RowSpacing = 0;
            this.ColumnSpacing = 0;
            RowDefinitions = new RowDefinitionCollection()
            {
                new RowDefinition(){
                    Height = new GridLength(1, GridUnitType.Star)
                },
            };
            ColumnDefinitions = new ColumnDefinitionCollection()
            {
                new ColumnDefinition(){
                    Width = new GridLength(1, GridUnitType.Star)
                }
            };
        }

        /// <summary>
        /// Each new allocation derives the columns again from the width; the height argument is not
        /// used, because rows take their size from cellHeight.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            computeColumns(width);
        }

        /// <summary>
        /// Syncs the cache with the whole of ItemsSource: every current item gets a view, existing
        /// ones are kept, and every cached key no longer in the source is removed along with its
        /// view.
        /// </summary>
        private void refreshCache()
        {
            lock (lockObject)
            {
                // If they still exist, we won't remove them
                HashSet<object> removals = new HashSet<object>(cachedViews.Keys);
                // A null ItemsSource counts as empty, so every cached view is removed.
                foreach (var content in ItemsSource ?? new object[0])
                {
                    fetchOrCreateView(content);
                    removals.Remove(content);
                }
                // If the item was removed from ItemSource, remove it from the cache
                foreach (var content in removals)
                {
                    removeView(content);
                }
            }
        }

        /// <summary>
        /// Returns the cached view for an item, or builds one from ItemTemplate and stores it.
        /// Items are matched by Equals and GetHashCode, so two equal items share one view.
        /// </summary>
        private View fetchOrCreateView(object content)
        {
            lock (lockObject)
            {
                if (!cachedViews.ContainsKey(content))
                {
                    var view = createView(content);
                    cachedViews[content] = view;
                    return view;
                }
            }
            return cachedViews[content];
        }

        /// <summary>
        /// Each view gets its item as BindingContext, so bindings inside the template resolve
        /// against that item.
        /// </summary>
        private View createView(object content)
        {
            var view = ItemTemplate.CreateContent() as View;
            view.BindingContext = content;
            return view;
        }

        /// <summary>
        /// Removes the view from the grid and clears its Parent before dropping it from the cache;
        /// an item with no cached view is ignored.
        /// </summary>
        private void removeView(object content)
        {
            lock (lockObject)
            {
                if (cachedViews.ContainsKey(content))
                {
                    var view = cachedViews[content];
                    Children.Remove(view);
                    view.Parent = null;
                    cachedViews.Remove(content);
                }
            }
        }

        /// <summary>
        /// A non-positive width, such as before the first layout, leaves everything unchanged. With
        /// the defaults (min width 100, 3 to 8 columns, ratio 1), a width of 750 gives 750/100
        /// truncated to 7 columns, each about 107.1 wide and tall. A width of 250 gives 2, which is
        /// raised to 3 columns of about 83.3.
        /// </summary>
        private void computeColumns(double width)
        {
            if (width <= 0)
                return;

            int oldColumns = gridColumns;
            double oldHeight = cellHeight;
            // The int cast truncates, so a partial cell's worth of width never adds a column.
            gridColumns = Math.Max(MinColumns, Math.Min(MaxColumns, (int)(width / MinCellWidth)));
            cellWidth = width / gridColumns;
            cellHeight = cellWidth / CellAspectRatio;
            // Columns are rebuilt only when the column count changes; items are also rearranged
            // when the cell height changes.
            if (oldColumns != gridColumns)
            {
                // if the column grid sizes need to be updated
                ColumnDefinitions = new ColumnDefinitionCollection();
                // All columns are star-sized with equal weight, so they split the width evenly,
                // matching cellWidth.
                for (int i = 0; i < gridColumns; i++)
                {
                    ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                }
                // Every item's row and column depend on the column count, so all items are placed
                // again.
                arrangeItems();
            }
            else if (oldHeight != cellHeight)
            {
                arrangeItems();
            }
        }

        private struct GridPos { public int row; public int col; };
        /// <summary>
        /// Places items in ItemsSource order: row definitions are cleared, each item takes the
        /// first free slot, and a new row of gridColumns slots is added whenever none is free. With
        /// 3 columns and 7 items, rows 0 and 1 fill up and the seventh item lands at row 2, column
        /// 0.
        /// </summary>
        private void arrangeItems()
        {
            // Nothing is placed until computeColumns has set a column count.
            if (gridColumns <= 0) return;
            gridRows = 0;
            RowDefinitions = new RowDefinitionCollection();
            List<GridPos> availableGrids = new List<GridPos>();
            foreach (var content in ItemsSource ?? new object[0])
            {
                var view = fetchOrCreateView(content);
                var gridPos = findPos(availableGrids);
                while (gridPos.Equals(invalidGridPos))
                {
                    addRow(availableGrids);
                    gridPos = findPos(availableGrids);
                }
                Children.Add(view, gridPos.col, gridPos.row);
                SetColumn(view, gridPos.col);
                SetRow(view, gridPos.row);
            }
        }

        /// <summary>
        /// Appends one row of absolute height cellHeight and queues its slots in column order, so
        /// findPos hands them out left to right.
        /// </summary>
        private void addRow(List<GridPos> availableGrids)
        {
            RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(cellHeight, GridUnitType.Absolute)
            });

            // Add entries to availableGrids for each column
            for (int i = 0; i < gridColumns; i++)
            {
                availableGrids.Add(new GridPos { row = gridRows, col = i });
            }

            gridRows++;
        }

        /// <summary>
        /// Hands out slots first in, first out; an empty list yields invalidGridPos, which tells
        /// arrangeItems to add a row.
        /// </summary>
        private GridPos findPos(List<GridPos> availableGrids)
        {
            if (availableGrids.Count == 0)
                return invalidGridPos;
            var pos = availableGrids[0];
            availableGrids.RemoveAt(0);
            return pos;
        }
    }
}
