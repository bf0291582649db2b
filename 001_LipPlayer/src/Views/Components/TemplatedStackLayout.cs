/*
 * Renders each item of a bindable sequence through a data template into a Grid. The grid is one
 * row tall when horizontal or one column wide when vertical, and every cell is CellSize units long
 * along the stacking axis. A change to ItemsSource, Orientation or CellSize, or a change event
 * from an observable source, rebuilds the whole grid through arrangeItems. Old views are parked in
 * a queue and reused before the template is asked for new content. Each rebuild bumps a generation
 * counter, so views still waiting on a delayed main-thread attach from an earlier rebuild are
 * dropped.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Lip.Player.Util;

namespace Lip.Player.Views.Components
{
    public class TemplatedStackLayout : ContentView
    {
        /// <summary>
        /// The only child of this view; every templated item is placed in it at a cell chosen by
        /// arrangeItems.
        /// </summary>
        private Grid layout;
        /// <summary>
        /// Detached views waiting for reuse, handed out first-in first-out by getTemplatedView
        /// before anything is created from the template.
        /// </summary>
        private Queue<View> cachedViews = new Queue<View>();
        /// <summary>
        /// Counts rebuilds. attachView compares its captured copy against this after its delay, so
        /// each bump cancels every attach still pending from before.
        /// </summary>
        private int arrangeGeneration;
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource),
            typeof(IEnumerable),
            typeof(TemplatedStackLayout),
            null,
            BindingMode.OneWay,
            null,
            OnItemsSourcePropertyChanged);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set
            {
                if (Equals(ItemsSource, value))
                    return;
                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Moves the collection-changed subscription from the old source to the new one, so only
        /// the current source can trigger rebuilds, then rebuilds at once. A source that raises no
        /// change events is laid out only here and on the other property changes.
        /// </summary>
        static void OnItemsSourcePropertyChanged(
            BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged obsOld)
            {
                obsOld.CollectionChanged -=
                    ((TemplatedStackLayout)bindable).OnItemsSourceCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged obsNew)
            {
                obsNew.CollectionChanged +=
                    ((TemplatedStackLayout)bindable).OnItemsSourceCollectionChanged;
            }

            ((TemplatedStackLayout)bindable).arrangeItems();
        }

        /// <summary>
        /// Any add, remove, move or reset rebuilds the whole grid; there is no per-item update.
        /// </summary>
        void OnItemsSourceCollectionChanged(
            object sender,
            NotifyCollectionChangedEventArgs e)
        {
            arrangeItems();
        }

        /// <summary>
        /// There is no change callback, so a new template takes effect only at the next rebuild.
        /// Views already queued in cachedViews, made from the old template, are still handed out
        /// first.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate),
            typeof(DataTemplate),
            typeof(TemplatedStackLayout));
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set
            {
                if (Equals(ItemTemplate, value))
                    return;
                SetValue(ItemTemplateProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(
            propertyName: nameof(Orientation),
            returnType: typeof(StackOrientation),
            declaringType: typeof(TemplatedStackLayout),
            defaultValue: StackOrientation.Vertical,
            defaultValueCreator: null,
            validateValue: null,
            propertyChanged: (BindableObject b, object ov, object nv) =>
            {
                var t = (TemplatedStackLayout)b;
                // This assignment finds the value already stored and returns at the setter's
                // guard, so the callback does not recurse; the rebuild then remakes the row and
                // column definitions.
                t.Orientation = (StackOrientation)nv;
                t.arrangeItems();
            });
        public StackOrientation Orientation
        {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set
            {
                if (Orientation == value)
                    return;
                SetValue(OrientationProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(
            propertyName: nameof(Spacing),
            returnType: typeof(double),
            declaringType: typeof(TemplatedStackLayout),
            defaultValue: 0.0,
            defaultValueCreator: null,
            validateValue: null,
            propertyChanged: (BindableObject b, object ov, object nv) =>
            {
                var t = (TemplatedStackLayout)b;
                t.Spacing = (double)nv;
                // Spacing only changes the grid gaps, so no rebuild is needed. Both row and column
                // spacing are set because only one of them matters in either orientation.
                t.layout.RowSpacing = (double)nv;
                t.layout.ColumnSpacing = (double)nv;
            });
        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set
            {
                if (Spacing == value)
                    return;
                SetValue(SpacingProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CellSize is the absolute length of each cell along the stacking axis, so a change needs
        /// a full rebuild to remake the definitions.
        /// </summary>
        public static readonly BindableProperty CellSizeProperty = BindableProperty.Create(
            propertyName: nameof(CellSize),
            returnType: typeof(double),
            declaringType: typeof(TemplatedStackLayout),
            defaultValue: 0.0,
            defaultValueCreator: null,
            validateValue: null,
            propertyChanged: (BindableObject bindable, object oldValue, object newValue) =>
            {
                ((TemplatedStackLayout)bindable).CellSize = (double)newValue;
                ((TemplatedStackLayout)bindable).arrangeItems();
            });
        public double CellSize
        {
            get { return (double)GetValue(CellSizeProperty); }
            set
            {
                if (CellSize == value)
                    return;
                SetValue(CellSizeProperty, value);
                OnPropertyChanged();
            }
        }

        public TemplatedStackLayout()
        {
            // The grid starts with zero spacing, matching the default of SpacingProperty, whose
            // callback does not run while the default stays in place.
            layout = new Grid
            {
                Margin = 0,
                Padding = 0,
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            Content = layout;
        }

        /// <summary>
        /// Returns a parked view if there is one, else new content from ItemTemplate. A template
        /// whose content is not a View yields null, and a missing template throws, which the catch
        /// also turns into null.
        /// </summary>
        View getTemplatedView()
        {
            try
            {
                if (cachedViews.Count > 0)
                {
                    return cachedViews.Dequeue();
                }
                return this.ItemTemplate.CreateContent() as View;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Hides the view and clears its binding context so it shows no stale item, then queues it
        /// for reuse even if one of those settings throws; a null view is skipped. The view is not
        /// removed from the grid here; arrangeItems clears the children afterwards.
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
            catch (Exception)
            {

            }
            finally
            {
                cachedViews.Enqueue(view);
            }
        }

        void attachView(int row, int col, object bindingContext, View view = null)
        {
            // Captures the generation at scheduling time, so a rebuild that starts before this
            // attach runs makes it return without touching the grid.
            var generation = arrangeGeneration;
            Task.Run(() =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        // Staggers appearance by row. In vertical layout, item 3 is added after
                        // 300 ms; in horizontal layout every item sits in row 0 and gets no delay.
                        await Task.Delay(row * 100);
                        if (generation != arrangeGeneration)
                            return;
                        // When no view is passed, one comes from the cache or the template. If
                        // that yields null, the next line throws, the catch below swallows it, and
                        // the cell stays empty.
                        if (view == null)
                            view = getTemplatedView();
                        view.BindingContext = bindingContext;
                        // Undoes the hidden state set by detachView, since a view reused from the
                        // cache arrives with opacity 0.
                        view.IsVisible = true;
                        view.Opacity = 1;
                        layout.Children.Add(view, col, row);
                    }
                    catch (Exception)
                    {

                    }
                });
            });
        }

        IEnumerable getItems() => ItemsSource;

        void arrangeItems()
        {
            // Rebuilds from scratch. A null source leaves the current children in place; otherwise
            // every child is detached into the cache, the grid is cleared, the definitions are
            // remade and each item is scheduled for attachment. Any exception is swallowed,
            // leaving the grid as far as it got.
            LogExtensions.Bench(() =>
            {
                try
                {
                    var items = getItems();
                    if (items == null)
                        return;
                    // Bumped before clearing so that attaches from the previous rebuild that have
                    // not yet run are discarded rather than added to the new grid.
                    arrangeGeneration++;
                    foreach (var child in layout.Children)
                    {
                        detachView(child);
                    }
                    layout.Children.Clear();
                    if (Orientation == StackOrientation.Horizontal)
                    {
                        layout.RowDefinitions = new RowDefinitionCollection
                        {
                            new RowDefinition {Height = new GridLength(1, GridUnitType.Star) }
                        };
                        var cols = new ColumnDefinitionCollection();
                        // The source is enumerated twice, once to size the columns and once to
                        // attach, so it must yield the same items both times. For example, three
                        // items with CellSize 40 give three 40-unit columns in one star-height
                        // row.
                        foreach (var item in items)
                        {
                            cols.Add(new ColumnDefinition { Width = new GridLength(CellSize, GridUnitType.Absolute) });
                        }
                        layout.ColumnDefinitions = cols;
                        int i = 0;
                        foreach (var c in items)
                        {
                            attachView(0, i, c);
                            i++;
                        }
                    }
                    else
                    {
                        layout.ColumnDefinitions = new ColumnDefinitionCollection
                        {
                            new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) }
                        };
                        var rows = new RowDefinitionCollection();
                        foreach (var item in items)
                        {
                            // Vertical mirror of the above: one star-width column and one
                            // CellSize-high row per item, with item i attached at row i and so
                            // delayed by i times 100 ms.
                            rows.Add(new RowDefinition { Height = new GridLength(CellSize, GridUnitType.Absolute) });
                        }
                        layout.RowDefinitions = rows;
                        int i = 0;
                        foreach (var c in items)
                        {
                            attachView(i, 0, c);
                            i++;
                        }
                    }
                }
                catch (Exception)
                {

                }
            }, "TemplatedStackLayout.arrangeItems");
        }
    }
}
