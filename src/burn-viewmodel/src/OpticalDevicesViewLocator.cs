/*
 * Turns three bindable inputs, a filter mode given as a string, a nullable image-recorder flag and
 * a BurnEngine, into a CollectionView that XAML can bind to. Each time one of the inputs changes,
 * UpdateView runs. It either builds a new view through BurnEngine.OpticalDevicesViewFactory or
 * sets CollectionView to null when an input is missing or cannot be parsed.
 */
using System.Windows;
using System.Linq;
using System.ComponentModel;
using System;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public class OpticalDevicesViewLocator : FrameworkElement
    {
        /// <summary>
        /// 
        /// </summary>
        public static readonly
            DependencyProperty DevicesFilterModeProperty = DependencyProperty.Register(
            "DevicesFilterMode",
            typeof(string),
            typeof(OpticalDevicesViewLocator),
            new PropertyMetadata(
                BurnEngine.DevicesFilterMode.All.ToString(),
            UpdateView));

        /// <summary>
        /// 
        /// </summary>
        public static readonly
            DependencyProperty ShowImageRecorderProperty = DependencyProperty.Register(
            "ShowImageRecorder",
            typeof(bool?),
            typeof(OpticalDevicesViewLocator),
            new UIPropertyMetadata(
            null,
            UpdateView));

        /// <summary>
        /// 
        /// </summary>
        public static readonly
            DependencyProperty BurnEngineProperty = DependencyProperty.Register(
            "BurnEngine",
            typeof(BurnEngine),
            typeof(OpticalDevicesViewLocator),
            new UIPropertyMetadata(
            null,
            UpdateView));

        /// <summary>
        /// All three property callbacks share this static handler. It reads the current value of
        /// every input, not just the one that changed, so the view appears once all three are
        /// valid, whatever order XAML sets them in.
        /// </summary>
        private static void UpdateView(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OpticalDevicesViewLocator that = (OpticalDevicesViewLocator)d;
            // exit if no engine
            if (that.BurnEngine == null)
            {
                that.CollectionView = null;
                return;
            }

            // exit if one of the parameters is unset
            // the VM guys don't seem to work with enums drop-down values, so we need to convert here...
            // and use WPF legacy converters 
            BurnEngine.DevicesFilterMode filterMode;
            bool showImageRecorder;

            // ShowImageRecorder defaults to null, so no view is built until it is set to true or
            // false.
            if (!that.ShowImageRecorder.HasValue)
            {
                that.CollectionView = null;
                return;
            }
            try
            {
                // The name is parsed ignoring case, so "recordersonly" gives RecordersOnly.
                // Enum.Parse also accepts numeric strings.
                filterMode =
                    (BurnEngine.DevicesFilterMode)Enum.Parse(typeof(BurnEngine.DevicesFilterMode), that.DevicesFilterMode, true);
            }
            catch (ArgumentException)
            {
                // An unknown name throws ArgumentException, and a null string throws
                // ArgumentNullException, which derives from it. In both cases the view is cleared.
                that.CollectionView = null; // VM guys don't do sthg when choosing an undefined value from the xaml coder!
                return;
            }
            showImageRecorder = (bool)that.ShowImageRecorder;

            // Each change creates a new view that replaces the previous one.
            that.CollectionView = that.BurnEngine.OpticalDevicesViewFactory(filterMode, showImageRecorder);
            // Leaves the new view with no current item, so no drive starts out selected.
            that.CollectionView.MoveCurrentTo(null);
        }

        /// <summary>
        /// 
        /// </summary>
        public string DevicesFilterMode
        {
            // Defaults to "All" when no value is set.
            get { return (string)GetValue(DevicesFilterModeProperty); }
            set { SetValue(DevicesFilterModeProperty, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool? ShowImageRecorder
        {
            get { return (bool?)GetValue(ShowImageRecorderProperty); }
            set { SetValue(ShowImageRecorderProperty, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public BurnEngine BurnEngine
        {
            get { return (BurnEngine)GetValue(BurnEngineProperty); }
            set { SetValue(BurnEngineProperty, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public static readonly
            DependencyProperty CollectionViewProperty = DependencyProperty.Register(
            "CollectionView",
            typeof(ICollectionView),
            typeof(OpticalDevicesViewLocator),
            new UIPropertyMetadata(
            null));

        /// <summary>
        /// 
        /// </summary>
        public ICollectionView CollectionView
        {
            // Only UpdateView writes this property. It has no change callback of its own.
            get { return (ICollectionView)GetValue(CollectionViewProperty); }
            set { SetValue(CollectionViewProperty, value); }
        }
    }
}
