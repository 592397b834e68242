// Stand-in for the CarouselView.FormsPlugin package (not served by NuGet here): CarouselViewControl
// really shows its items. Whenever ItemsSource or ItemTemplate change, or the source collection
// changes, it makes one view per item from ItemTemplate (BindingContext = the item) and lays them
// out in a StackLayout, its Content, as a carousel materializes its pages. The other settings are held.
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation { Horizontal, Vertical }

    public enum IndicatorsShape { Circle, Square }

    public class CarouselViewControl : ContentView
    {
        static BindableProperty Create<T>(string name, T defaultValue, BindableProperty.BindingPropertyChangedDelegate changed = null)
        {
            return BindableProperty.Create(name, typeof(T), typeof(CarouselViewControl), defaultValue, propertyChanged: changed);
        }

        public static readonly BindableProperty ItemsSourceProperty = Create<IEnumerable>(nameof(ItemsSource), null, OnItemsSourceChanged);
        public static readonly BindableProperty ItemTemplateProperty = Create<DataTemplate>(nameof(ItemTemplate), null, (b, o, n) => ((CarouselViewControl)b).ShowItems());
        public static readonly BindableProperty OrientationProperty = Create(nameof(Orientation), CarouselViewOrientation.Horizontal, (b, o, n) => ((CarouselViewControl)b).ShowItems());
        public static readonly BindableProperty InterPageSpacingProperty = Create(nameof(InterPageSpacing), 0, (b, o, n) => ((CarouselViewControl)b).ShowItems());
        public static readonly BindableProperty AnimateTransitionProperty = Create(nameof(AnimateTransition), true);
        public static readonly BindableProperty ShowIndicatorsProperty = Create(nameof(ShowIndicators), false);
        public static readonly BindableProperty IndicatorsShapeProperty = Create(nameof(IndicatorsShape), IndicatorsShape.Circle);
        public static readonly BindableProperty IndicatorsTintColorProperty = Create(nameof(IndicatorsTintColor), Color.Silver);
        public static readonly BindableProperty CurrentPageIndicatorTintColorProperty = Create(nameof(CurrentPageIndicatorTintColor), Color.Gray);
        public static readonly BindableProperty ShowArrowsProperty = Create(nameof(ShowArrows), false);
        public static readonly BindableProperty ArrowsBackgroundColorProperty = Create(nameof(ArrowsBackgroundColor), Color.Black);
        public static readonly BindableProperty ArrowsTintColorProperty = Create(nameof(ArrowsTintColor), Color.White);
        public static readonly BindableProperty ArrowsTransparencyProperty = Create(nameof(ArrowsTransparency), 0.5);

        readonly StackLayout _items = new StackLayout();

        public CarouselViewControl()
        {
            Content = _items;
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public CarouselViewOrientation Orientation { get => (CarouselViewOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public int InterPageSpacing { get => (int)GetValue(InterPageSpacingProperty); set => SetValue(InterPageSpacingProperty, value); }
        public bool AnimateTransition { get => (bool)GetValue(AnimateTransitionProperty); set => SetValue(AnimateTransitionProperty, value); }
        public bool ShowIndicators { get => (bool)GetValue(ShowIndicatorsProperty); set => SetValue(ShowIndicatorsProperty, value); }
        public IndicatorsShape IndicatorsShape { get => (IndicatorsShape)GetValue(IndicatorsShapeProperty); set => SetValue(IndicatorsShapeProperty, value); }
        public Color IndicatorsTintColor { get => (Color)GetValue(IndicatorsTintColorProperty); set => SetValue(IndicatorsTintColorProperty, value); }
        public Color CurrentPageIndicatorTintColor { get => (Color)GetValue(CurrentPageIndicatorTintColorProperty); set => SetValue(CurrentPageIndicatorTintColorProperty, value); }
        public bool ShowArrows { get => (bool)GetValue(ShowArrowsProperty); set => SetValue(ShowArrowsProperty, value); }
        public Color ArrowsBackgroundColor { get => (Color)GetValue(ArrowsBackgroundColorProperty); set => SetValue(ArrowsBackgroundColorProperty, value); }
        public Color ArrowsTintColor { get => (Color)GetValue(ArrowsTintColorProperty); set => SetValue(ArrowsTintColorProperty, value); }
        public double ArrowsTransparency { get => (double)GetValue(ArrowsTransparencyProperty); set => SetValue(ArrowsTransparencyProperty, value); }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var carousel = (CarouselViewControl)bindable;
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= carousel.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += carousel.OnCollectionChanged;
            carousel.ShowItems();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowItems();
        }

        /// <summary>
        /// All items are laid out at once in a stack, so every page is in the tree and printed
        /// together, unlike the plugin's control, which shows one page at a time. The indicator,
        /// arrow and transition settings are held but draw nothing.
        /// </summary>
        void ShowItems()
        {
            _items.Orientation = Orientation == CarouselViewOrientation.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
            _items.Spacing = InterPageSpacing;
            _items.Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
                return;
            foreach (var item in ItemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var content = template?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View;
                if (view == null)
                    continue;
                view.BindingContext = item;
                _items.Children.Add(view);
            }
        }
    }
}
