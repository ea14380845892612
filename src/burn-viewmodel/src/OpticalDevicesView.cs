/*
 * Builds filtered, sorted WPF collection views over the burn model's device collection. The
 * constructor keeps the model's OpticalDevicesProvider as an ObservableCollection of
 * OpticalDevice, and every view is created over that same collection. CreateView picks one static
 * predicate from the filter mode and the image-recorder flag, then sorts by SortIndex. Most
 * predicates pass through CommonFilterPredicate, which rejects null, decides image recorders by
 * the flag alone and hands every other device to a per-mode test.
 */
using System;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Data;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public class OpticalDevicesView
    {
        /// <summary>
        /// Simple callback to filter optical devices of a view.
        /// </summary>
        private delegate bool OpticalDevicePrefilter(OpticalDevice device);

        /// <summary>
        /// Every view made by CreateView is built over this one collection, so devices added to or
        /// removed from the provider show up in all of them.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<OpticalDevice> _collection;
        /// <summary>
        /// Holds the flag given to the most recent CreateView call.
        /// </summary>
        private bool _showImageRecorder;

        /// <summary>
        /// Single CTOR with mandatory burn model.
        /// </summary>
        /// <param name="model">The provider.</param>
        internal OpticalDevicesView(IBurnModel model)
        {
            // A null model is rejected here, before any view can be requested.
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            // get hold of the instance structure
            _collection = model.OpticalDevicesProvider;
        }

        /// <summary>
        /// Yields a collection view of the provider (drives) that matches the given filter criterion.
        /// </summary>
        internal ICollectionView CreateView(BurnEngine.DevicesFilterMode filterMode, bool withImageRecorder)
        {
            // A fresh CollectionViewSource on each call gives each caller its own view with its
            // own filter, sort and current item. A filter set here does not touch other views over
            // the same collection.
            CollectionViewSource source = new CollectionViewSource();
            source.Source = this._collection;
            ICollectionView view = source.View;

            _showImageRecorder = withImageRecorder;

            // Each filter mode chooses between two predicates, one that admits image recorders and
            // one that hides them. For example, RecordersOnly with withImageRecorder false uses
            // RecorderOnlyFilter, which drops an ImageRecorder even though it has IsRecorder set
            // to true.
            switch (filterMode)
            {
                case BurnEngine.DevicesFilterMode.All:
                    {
                        if (_showImageRecorder)
                            view.Filter = new Predicate<object>(AllRecorderFilterWithImageRecorder);
                        else
                            view.Filter = new Predicate<object>(AllRecorderFilter);
                        break;
                    }
                case BurnEngine.DevicesFilterMode.RecordersOnly:
                    {
                        if (_showImageRecorder)
                            view.Filter = new Predicate<object>(RecorderOnlyFilterWithImageRecorder);
                        else
                            view.Filter = new Predicate<object>(RecorderOnlyFilter);
                        break;
                    }
                case BurnEngine.DevicesFilterMode.DVDRecordersOnly:
                    {
                        if (_showImageRecorder)
                            view.Filter = new Predicate<object>(DVDRecorderOnlyFilterWithImageRecorder);
                        else
                            view.Filter = new Predicate<object>(DVDRecorderOnlyFilter);
                        break;
                    }
                case BurnEngine.DevicesFilterMode.BDRecordersOnly:
                    {
                        if (_showImageRecorder)
                            view.Filter = new Predicate<object>(BDRecorderOnlyFilterWithImageRecorder);
                        else
                            view.Filter = new Predicate<object>(BDRecorderOnlyFilter);
                        break;
                    }
                case BurnEngine.DevicesFilterMode.ReadOnlyDevicesOnly:
                    {
                        if (_showImageRecorder)
                            view.Filter = new Predicate<object>(ReadOnlyDevicesFilterWithImageRecorder);
                        else
                            view.Filter = new Predicate<object>(ReadOnlyDevicesFilter);
                        break;
                    }
                case BurnEngine.DevicesFilterMode.ImageRecorderOnly:
                    {
                        // This mode ignores withImageRecorder and shows image recorders only.
                        view.Filter = new Predicate<object>(ImageRecorderOnly);
                        break;
                    }
                // Any other mode leaves the view without a filter, though it is still sorted
                // below.
                default:
                    {
                        Log.Info("OpticalDevicesView:CreateView", "Returning unfiltered devices view!");
                        break;
                    }
            }
            // sorting is handled by the view
            view.SortDescriptions.Add(new SortDescription("SortIndex", ListSortDirection.Ascending));

            return view;
        }

        /// <summary>
        /// The image-recorder check runs before the prefilter, so an image recorder passes exactly
        /// when showImageRecorder is true, whatever its other flags say. For example, ImageRecorder
        /// sets IsReadOnly to false, yet ReadOnlyDevicesFilterWithImageRecorder still admits it.
        /// </summary>
        private static bool CommonFilterPredicate(object obj,OpticalDevicePrefilter prefilter,bool showImageRecorder)
        {
            // whatever the content, there must be a recent object!
            if (obj == null)
                return false;

            OpticalDevice current = obj as OpticalDevice;
            // handle if it's an image recorder. 
            if (current.IsImageRecorder)
                return showImageRecorder;
            else
                return prefilter(current); // prefilter still required to filter recorders, content etc
        }

        /// <summary>
        /// Keeps devices with IsRecorder set and hides image recorders.
        /// </summary>
        public static bool RecorderOnlyFilter(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsRecorder; },
                false);
        }

        public static bool RecorderOnlyFilterWithImageRecorder(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsRecorder; },
                true);
        }

        /// <summary>
        /// Keeps devices with IsDVDRecorder set and hides image recorders.
        /// </summary>
        public static bool DVDRecorderOnlyFilter(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsDVDRecorder; },
                false);
        }

        public static bool DVDRecorderOnlyFilterWithImageRecorder(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsDVDRecorder; },
                     true);
        }

        /// <summary>
        /// Keeps devices with IsBDRecorder set and hides image recorders.
        /// </summary>
        public static bool BDRecorderOnlyFilter(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsBDRecorder; },
                false);
        }

        public static bool BDRecorderOnlyFilterWithImageRecorder(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsBDRecorder; },
                true);
        }

        /// <summary>
        /// Keeps devices with IsReadOnly set and hides image recorders.
        /// </summary>
        public static bool ReadOnlyDevicesFilter(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsReadOnly; },
                false);
        }

        public static bool ReadOnlyDevicesFilterWithImageRecorder(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return device.IsReadOnly; },
                true);
        }

        /// <summary>
        /// The prefilter always returns true, so the only devices removed are image recorders.
        /// </summary>
        public static bool AllRecorderFilter(object obj)
        {
            return CommonFilterPredicate(obj, delegate(OpticalDevice device) { return true; },
                false);
        }

        /// <summary>
        /// Admits every non-null item without calling CommonFilterPredicate. This gives the same
        /// result as that method with a prefilter that always returns true and showImageRecorder
        /// set to true.
        /// </summary>
        public static bool AllRecorderFilterWithImageRecorder(object obj)
        {
            return (obj != null);
        }

        /// <summary>
        /// Reads IsImageRecorder directly instead of going through CommonFilterPredicate.
        /// </summary>
        public static bool ImageRecorderOnly(object obj)
        {
            OpticalDevice od = obj as OpticalDevice;

            return od.IsImageRecorder;
        }
    }
}
