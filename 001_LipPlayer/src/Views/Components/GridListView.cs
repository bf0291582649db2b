/*
 * Shows a bound collection as a scrolling grid of equal cells whose column count follows the
 * control's width, and creates item views only for rows near the viewport. ItemsSource changes and
 * collection events rebuild the layout in arrangeItems, which packs items with
 * GridPositionArranger, sizes the grid's rows and columns, and places the header in row 0 and the
 * footer after the last item row. Scrolling and size changes feed updateVisibleRange and
 * ComputeColumns, which call updateVisible to move views between visible cells and a reuse queue.
 * ComputeColumns must set gridColumns and cellWidth before any arrangement can happen.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms.Internals;
using System.Linq;

namespace Lip.Player.Views.Components
{
    public class GridListView : ContentView
    {
        /// <summary>
        /// Setting a new source runs OnItemsSourcePropertyChanged, which moves the
        /// collection-change subscription and re-arranges; a source that is not
        /// INotifyCollectionChanged is laid out again only when the property itself is set.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                nameof(ItemsSource),
                typeof(IEnumerable),
                typeof(GridListView),
                null, BindingMode.OneWay, null,
                OnItemsSourcePropertyChanged);

        View header;
        View footer;
        public View Header
        {
            get => header;
            set
            {
                // The old header is removed from the grid first so that arrangeItems can add the
                // new one at row 0; until arrangeItems has a column count and an ItemsSource, the
                // new header is not in the grid at all.
                if (header != value)
                {
                    if(header != null)
                        grid.Children.Remove(header);
                    header = value;
                    OnPropertyChanged(nameof(Header));
                    arrangeItems();
                }
            }
        }
        public View Footer
        {
            get => footer;
            set
            {
                // As with Header, the old footer leaves the grid and arrangeItems places the new
                // one in the row after the last item row.
                if (footer != value)
                {
                    if (footer != null)
                        grid.Children.Remove(footer);
                    footer = value;
                    OnPropertyChanged(nameof(Footer));
                    arrangeItems();
                }
            }
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set
            {
                if (object.Equals(ItemsSource, value))
                    return;

                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged(nameof(ItemsSource));
            }
        }

        /// <summary>
        /// The handler is taken off the old collection so a replaced list no longer triggers layout
        /// here, and then the whole grid is rebuilt for the new value.
        /// </summary>
        static void OnItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= ((GridListView)bindable).OnItemsSourceCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += ((GridListView)bindable).OnItemsSourceCollectionChanged;
            }
            ((GridListView)bindable).arrangeItems();
        }
        /// <summary>
        /// Any add, remove, move or reset rebuilds the full layout; arrangeItems keeps existing
        /// views for items still present, so mostly only positions change.
        /// </summary>
        void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            arrangeItems();
        }

        //ItemTemplate
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(
                nameof(ItemTemplate),
                typeof(DataTemplate),
                typeof(GridListView),
                null);

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set
            {
                if (object.Equals(ItemTemplate, value))
                    return;

                SetValue(ItemTemplateProperty, value);
                OnPropertyChanged(nameof(ItemTemplate));
            }
        }

        /// <summary>
        /// The spacing goes straight onto the grid's row and column gaps; assigning CellSpacing
        /// again inside the callback hits its equality check and returns. ComputeColumns reads it
        /// when splitting the width.
        /// </summary>
        public static readonly BindableProperty CellSpacingProperty =
            BindableProperty.Create(
                nameof(CellSpacing),
                typeof(double),
                typeof(GridListView),
                0.0,
                propertyChanged:(BindableObject bindable, object oldValue, object newValue) =>
                {
                    ((GridListView)bindable).CellSpacing = (double)newValue;
                    ((GridListView)bindable).grid.RowSpacing = (double)newValue;
                    ((GridListView)bindable).grid.ColumnSpacing = (double)newValue;
                });

        public double CellSpacing
        {
            get => (double)GetValue(CellSpacingProperty);
            set
            {
                if (CellSpacing == value)
                    return;

                SetValue(CellSpacingProperty, value);
                OnPropertyChanged(nameof(CellSpacing));
            }
        }

        public static readonly BindableProperty CellAspectRatioProperty =
            BindableProperty.Create(
                nameof(CellAspectRatio),
                typeof(double),
                typeof(GridListView),
                1.0,
                propertyChanged: (BindableObject bindable, object oldValue, object newValue) =>
                {
                    var glv = (GridListView)bindable;
                    glv.CellAspectRatio = (double)newValue;
                    // Height is width over ratio, e.g. a 120-wide cell at ratio 1.5 is 80 high;
                    // rows are then rebuilt and the visible range is measured again with the new
                    // height.
                    glv.cellHeight = glv.cellWidth / (double)newValue;
                    glv.arrangeItems();
                    glv.updateVisibleRange();
                });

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
        /// The setter also calls ComputeColumns, and that call does nothing further when the count
        /// and cell width come out unchanged.
        /// </summary>
        public static readonly BindableProperty MinCellWidthProperty =
            BindableProperty.Create(
                nameof(MinCellWidth),
                typeof(double),
                typeof(GridListView),
                100.0,
                propertyChanged: (BindableObject bindable, object oldValue, object newValue) =>
                {
                    ((GridListView)bindable).MinCellWidth = (double)newValue;
                    ((GridListView)bindable).ComputeColumns();
                });

        public double MinCellWidth
        {
            get => (double)GetValue(MinCellWidthProperty);
            set
            {
                if (MinCellWidth == value)
                    return;

                SetValue(MinCellWidthProperty, value);
                ComputeColumns();
                OnPropertyChanged(nameof(MinCellWidth));
            }
        }

        /// <summary>
        /// MinColumns wins over the width-derived count, so on a narrow control cells can get
        /// narrower than MinCellWidth.
        /// </summary>
        public static readonly BindableProperty MinColumnsProperty =
            BindableProperty.Create(
                nameof(MinColumns),
                typeof(int),
                typeof(GridListView),
                3,
                propertyChanged: (BindableObject bindable, object oldValue, object newValue) =>
                {
                    ((GridListView)bindable).MinColumns = (int)newValue;
                    ((GridListView)bindable).ComputeColumns();
                });

        public int MinColumns
        {
            get => (int)GetValue(MinColumnsProperty);
            set
            {
                if (MinColumns == value)
                    return;

                SetValue(MinColumnsProperty, value);
                ComputeColumns();
                OnPropertyChanged(nameof(MinColumns));
            }
        }

        public static readonly BindableProperty MaxColumnsProperty =
            BindableProperty.Create(
                nameof(MaxColumns),
                typeof(int),
                typeof(GridListView),
                8,
                propertyChanged: (BindableObject bindable, object oldValue, object newValue) =>
                {
                    ((GridListView)bindable).MaxColumns = (int)newValue;
                    ((GridListView)bindable).ComputeColumns();
                });

        public int MaxColumns
        {
            get => (int)GetValue(MaxColumnsProperty);
            set
            {
                if (MaxColumns == value)
                    return;

                SetValue(MaxColumnsProperty, value);
                ComputeColumns();
                OnPropertyChanged(nameof(MaxColumns));
            }
        }

        /// <summary>
        /// Views taken off cells that scrolled away or lost their item. They stay children of the
        /// grid at opacity 0 and are reused first in, first out, before ItemTemplate is asked for a
        /// new one.
        /// </summary>
        Queue<View> cachedViews = new Queue<View>();
        RowDefinitionCollection rowDefinitions;
        public RowDefinitionCollection RowDefinitions
        {
            get => rowDefinitions;
            private set
            {
                if (object.Equals(rowDefinitions, value)) return;

                rowDefinitions = value;
                OnPropertyChanged(nameof(RowDefinitions));
            }
        }
        /// <summary>
        /// Size of one item cell, set by ComputeColumns; cellHeight is also reset by the
        /// CellAspectRatio callback.
        /// </summary>
        double cellWidth;
        double cellHeight;
        int gridColumns;

        /// <summary>
        /// Returns a queued view when there is one, else a new one from ItemTemplate; any
        /// exception, such as from a null template, yields null.
        /// </summary>
        View getTemplatedView()
        {
            try
            {
                if (cachedViews.Count > 0)
                {
                    return cachedViews.Dequeue();
                }
                else
                {
                    return ItemTemplate.CreateContent() as View;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Hides the view and clears its data rather than removing it from the grid, then queues it
        /// even if that failed, so the caller must drop its own reference, as updateVisible does by
        /// setting the cell's View to null.
        /// </summary>
        void detachView(View view)
        {
            if (view == null)
                return;
            try
            {
                view.Opacity = 0;
                view.BindingContext = null;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                cachedViews.Enqueue(view);
            }
        }

        /// <summary>
        /// A cell that already has a view is left alone, which lets updateVisible call this for
        /// every visible cell. If getTemplatedView gives null, the exception from using it is
        /// swallowed and the cell keeps a null view, so a later updateVisible tries again.
        /// </summary>
        void attachView(CellInfo cellinfo, View view = null)
        {
            if (cellinfo.View != null)
                return;
            try
            {
                if (view == null)
                    view = getTemplatedView();
                cellinfo.View = view;

                cellinfo.View.BindingContext = cellinfo.Data;
                cellinfo.View.IsVisible = true;
                cellinfo.View.Opacity = 1.0;
                grid.Children.Add(cellinfo.View);

                // Arranger row 0 is grid row 1 because row 0 holds the header; a 2x2 item at
                // arranger (3,1) covers grid rows 4-5 and columns 1-2.
                Grid.SetRow(cellinfo.View, (cellinfo.Position.Row+1));
                Grid.SetColumn(cellinfo.View, cellinfo.Position.Column);
                Grid.SetRowSpan(cellinfo.View, cellinfo.Position.RowSpan);
                Grid.SetColumnSpan(cellinfo.View, cellinfo.Position.ColumnSpan);

                // Data implementing IGridCellData is told its arranger row and column each time
                // its view is attached.
                if(cellinfo.Data is IGridCellData icd)
                {
                    icd.SetPosition(cellinfo.Position.Row, cellinfo.Position.Column);
                }
            }
            catch (Exception ex)
            {

            }
        }
        
        public event EventHandler<ScrolledEventArgs> Scrolled;
        public event EventHandler ItemArranged;

        ScrollView scrollView;
        Grid grid;
        List<CellInfo> cells = new List<CellInfo>();
        object lockObject = new object();
        public GridListView()
        {
            scrollView = new ScrollView()
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            // The single star row and column are placeholders that arrangeItems replaces; Start
            // alignment lets the grid keep the height of its fixed rows inside the ScrollView.
            grid = new Grid()
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                RowDefinitions = new RowDefinitionCollection()
                {
                    new RowDefinition()
                    {
                        Height = new GridLength(1, GridUnitType.Star)
                    }
                },
                ColumnDefinitions = new ColumnDefinitionCollection()
                {
                    new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    }
                },
                RowSpacing = 0,
                ColumnSpacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start,
            };

            // Each scroll event is forwarded to Scrolled subscribers and then re-checks which rows
            // need views.
            scrollView.Scrolled += onScrolled;
            scrollView.Content = grid;
            Content = scrollView;
        }

        /// <summary>
        /// Scrolls vertically only; y counts from the top of the content, which begins with the
        /// header row.
        /// </summary>
        public Task ScrollToAsync(double y, bool animated = false)
        {
            return scrollView.ScrollToAsync(0, y, animated);
        }

        void onScrolled(object sender, ScrolledEventArgs e)
        {
            Scrolled?.Invoke(this, e);
            updateVisibleRange();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            
            // Column computation waits 200 ms and then runs on the main thread, where Width is
            // read and the grid is changed; each allocation schedules its own run, and a run that
            // finds the same columns and width changes nothing.
            Task.Run(async () =>
            {
                await Task.Delay(200);
                Device.BeginInvokeOnMainThread(() =>
                {
                    ComputeColumns();
                });
            });
        }

        public void ComputeColumns()
        {
            // With no measured width nothing is computed, so gridColumns stays 0 and arrangeItems
            // does nothing.
            if (Width <= 0)
                return;
            var oldColumns = gridColumns;
            var oldCellWidth = cellWidth;
            // Example: Width 250, MinCellWidth 100, MinColumns 3, MaxColumns 8 gives 250/100 = 2,
            // raised to 3 columns; Width 400 gives 4.
            gridColumns = Math.Max(MinColumns, Math.Min(MaxColumns, (int)(Width / MinCellWidth)));
            // Spacing is subtracted only between columns: 3 columns in 250 with spacing 5 gives
            // (250 - 10) / 3 = 80 per cell.
            cellWidth = (Width - CellSpacing * (gridColumns - 1)) / (double)gridColumns;
            cellHeight = cellWidth / CellAspectRatio;
            // Layout and visibility are redone only when the column count or cell width changed,
            // so repeated size allocations are cheap.
            if(oldColumns != gridColumns || oldCellWidth != cellWidth)
            {
                arrangeItems();
                updateVisibleRange();
            }
        }
        /// <summary>
        /// First and last arranger rows in view, counted from the top of the first item row; they
        /// may fall outside the item rows near either end.
        /// </summary>
        int visibleRowHead = 0;
        int visibleRowTail = 0;

        void updateVisibleRange()
        {
            if (Width <= 0 || Height <= 0)
                return;
            var oldHead = visibleRowHead;
            var oldTail = visibleRowTail;
            var headHeight = header?.Height ?? 0;
            // Subtracting the header height turns the scroll offset into an offset within the item
            // rows. Example: header 50, cells 100 high, ScrollY 260, viewport 400 gives 210 to
            // 610, so head 2 and tail 7.
            var header_top = scrollView.ScrollY - headHeight;
            var header_bottom = header_top + scrollView.Height;
            visibleRowHead = (int)((header_top) / cellHeight);
            visibleRowTail = (int)Math.Ceiling((header_bottom) / cellHeight);
            // updateVisible runs only when a boundary row changes, not on every pixel of
            // scrolling.
            if (oldHead != visibleRowHead || oldTail != visibleRowTail)
            {
                updateVisible();
            }
        }

        void updateVisible()
        {
            // A cell counts as visible if its last row reaches one row above the head and its
            // first row is at or before the tail, so multi-row cells partly in view keep their
            // views.
            Func<CellInfo, bool> isVisible = (ci) =>
            {
                return ((ci.Position.Row + ci.Position.RowSpan - 1) >= (visibleRowHead-1) && (ci.Position.Row <= visibleRowTail));
            };

            // Cells leaving view are detached first, so their views are queued and can be reused
            // by the attach loop that follows.
            foreach (var ci in cells.Where(ci => !isVisible(ci) && ci.View != null))
            {
                detachView(ci.View);
                ci.View = null;
            }
            
            foreach (var ci in cells.Where(isVisible))
            {
                attachView(ci);
            }
        }

        /// <summary>
        /// Rebuilds the whole layout from ItemsSource; items still present keep their views so they
        /// are not recreated on each collection change.
        /// </summary>
        void arrangeItems()
        {
            if (gridColumns <= 0)
                return;
            if (ItemsSource == null)
                return;
            
            lock (this)
            {
                // Maps each item, by its Equals and GetHashCode, to the view showing it; if one
                // item has several views, only the first is kept and the rest go to the cache.
                Dictionary<object, View> dicViews = new Dictionary<object, View>();
                foreach (var e in cells.Where(ci => ci.View != null))
                {
                    if (dicViews.ContainsKey(e.Data))
                        detachView(e.View);
                    else
                        dicViews[e.Data] = e.View;
                }

                List<CellInfo> ncells = new List<CellInfo>();
                var garranger = new GridPositionArranger(gridColumns);
                // Items are packed in source order; an IGridCellData item asks for its own spans,
                // and every other item takes one cell.
                foreach (var item in ItemsSource)
                {
                    var x = item as IGridCellData;
                    var p = garranger.Assign((x?.RowSpan ?? 1), (x?.ColumnSpan ?? 1));
                    var ncell = new CellInfo { Position = p, Data = item};
                    // A kept view is attached to the item's new cell even if that cell is now off
                    // screen; the updateVisible call at the end detaches it again in that case. A
                    // repeated item reuses it only for its first occurrence.
                    if (dicViews.ContainsKey(item))
                    {
                        attachView(ncell, dicViews[item]);
                        dicViews.Remove(item);
                    }
                    ncells.Add(ncell);
                }
                // Views of items no longer in the source go back to the cache.
                foreach (var view in dicViews.Values)
                {
                    detachView(view);
                }
                dicViews.Clear();

                // Columns get the fixed cellWidth instead of star sizing, so each cell matches the
                // size computed in ComputeColumns.
                var gcds = new ColumnDefinitionCollection();
                for (int i = 0; i < garranger.Columns; i++)
                {
                    gcds.Add(new ColumnDefinition { Width = new GridLength(cellWidth) });
                }
                var grds = new RowDefinitionCollection();
                // The header row is sized from HeightRequest, or to fit when it is unset. It is 0
                // high when there is no header, and item rows still start at row 1.
                grds.Add(new RowDefinition { Height = (header != null && header.HeightRequest < 0) ? GridLength.Auto : new GridLength(header?.HeightRequest ?? 0) });
                // One fixed-height row per arranger row; e.g. 10 single-cell items in 3 columns
                // give 4 item rows, grid rows 1-4, with the footer in row 5.
                for (int i = 0; i < garranger.Rows; i++)
                {
                    grds.Add(new RowDefinition { Height = new GridLength(cellHeight) });
                }
                grds.Add(new RowDefinition { Height = (footer != null && footer.HeightRequest < 0) ? GridLength.Auto : new GridLength(footer?.HeightRequest ?? 0) });
                grid.ColumnDefinitions = gcds;
                grid.RowDefinitions = grds;

                // cells is swapped only after the new row and column definitions are set, so
                // updateVisible sees positions matching the grid.
                cells = ncells;
                if (header != null)
                {
                    if (!grid.Children.Contains(header))
                        grid.Children.Add(header);
                    Grid.SetRow(header, 0);
                }

                if (footer != null)
                {
                    if (!grid.Children.Contains(footer))
                        grid.Children.Add(footer);
                    Grid.SetRow(footer, garranger.Rows + 1);
                }
            }
            
            // Runs outside the lock: newly visible cells get views using the range from the last
            // updateVisibleRange, and only then does ItemArranged fire.
            updateVisible();
            ItemArranged?.Invoke(this, new EventArgs());
        }

        async Task computeColumnsLater()
        {
            await Task.Delay(200);
            Device.BeginInvokeOnMainThread(() => ComputeColumns());
        }


        /// <summary>
        /// Links one item to its arranger position and to the view showing it; View is null while
        /// the cell is out of view.
        /// </summary>
        public class CellInfo
        {
            public GridCellPosition Position { get; set; }

            public object Data { get; set; }

            public View View { get; set; }
        }


        public enum AppearingCause
        {
            FromStart, FromEnd, Assigned, Moved
        }
    }
}
