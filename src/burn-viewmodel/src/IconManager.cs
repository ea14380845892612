using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;
using System.Linq;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Does asynchronous loading of "Icons" from Shell32 (which can take some time, depending on the implementing
    /// process).
    /// </summary>
    public class IconManager
    {
        /// <summary>
        /// The windows directory, a real folder to take the folder icon from.
        /// </summary>
        private static string _WindowsFolder;

        /// <summary>
        /// Indicates the self (directory) icon. 
        /// </summary>
        private static Icon _FolderIcon;

        /// <summary>
        /// Gets the windows directory (which is path "\windows"), e.g. "c:\windows".
        /// </summary>
        /// <returns></returns>
        private static string GetWindowsFolder()
        {
            // The result is cached after the first call. This runs without a lock, and it is
            // reached only from GetIcon on the single worker thread.
            if (string.IsNullOrEmpty(_WindowsFolder))
            {
                // windir is tried first, and SystemRoot is used if windir is missing or empty.
                _WindowsFolder = Environment.GetEnvironmentVariable("windir");
                if (string.IsNullOrEmpty(_WindowsFolder))
                    _WindowsFolder = Environment.GetEnvironmentVariable("SystemRoot");  // winXP

                // A trailing backslash is added, e.g. "C:\Windows" becomes "C:\Windows\". If both
                // variables are unset, the result is just "\".
                _WindowsFolder += "\\";
            }

            return _WindowsFolder;
        }

        /// <summary>
        /// How long the worker sleeps between checks while the queue is empty.
        /// </summary>
        private const int MicrowaitTime = 10; // [ms]
        private static BackgroundWorker _worker = null;
        private static Object _WorkerLock = new object();
        /// <summary>
        /// A HashSet, so queueing the same node twice processes it only once. Every access must
        /// lock _items.
        /// </summary>
        private static HashSet<VXSNode> _items = new HashSet<VXSNode>(); // 'queue' to be filled by the actual UI thread, to be processed further elsewhere

        /// <summary>
        /// Gets the system (small) icon from the global file (or directory) system.
        /// </summary>
        /// <param name="item">The VXSNode to be associated with the icon.</param>
        /// <returns>An Icon or null in case no icon could be fetched.</returns>
        private static Icon GetIcon(VXSNode item)
        {
            string f = item.SourcePath;
            // Folder nodes ignore SourcePath and all share one icon taken from the Windows
            // directory.
            if (item is VXSFolderNode)
            {
                if (_FolderIcon == null)
                {
                    // kinda hacked...
                    // we need a real directory, but god forbid just to draw a little icon? don't think so! 
                    f = GetWindowsFolder();
                    SHFILEINFO fileInfo = new SHFILEINFO();
                    Win32.SHGetFileInfo(
                        f,
                        0,
                        ref fileInfo,
                        (uint)Marshal.SizeOf(fileInfo),
                        Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
                    // Icon.FromHandle does not take ownership of the handle. This icon is cached
                    // for the life of the process and must never be disposed (see the using in
                    // DoWork).
                    _FolderIcon = System.Drawing.Icon.FromHandle(fileInfo.hIcon);
                }
                return _FolderIcon;
            }
            try
            {
                // An empty SourcePath means the node was not added from the local file system. The
                // exception is caught below and becomes a null result.
                if (string.IsNullOrEmpty(f))
                    throw new ArgumentException("file path cannot be null or empty");
                // A missing file throws FileNotFoundException and a malformed path throws
                // ArgumentException; both make this method return null.
                return Icon.ExtractAssociatedIcon(f);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null; // no usable source path: the worker goes on with the next item
            }
        }

        /// <summary>
        /// Background worker procedure, running in the background thread..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker thread until cancellation is requested.
            while (!_worker.CancellationPending)
            {
                VXSNode item = null;
                lock (_items)
                {
                    if (_items.Count > 0)
                    {
                        // First() on a HashSet returns an arbitrary element, not the oldest one
                        // queued.
                        item = _items.First();
                        if (null == item)
                            throw new NullReferenceException("DoWork encountered a null Item");
                        // The item is removed inside the same lock that ItemNeedsImage and
                        // ItemDoesntNeedImage use. An item already taken here still gets its icon
                        // even if it is released afterwards.
                        _items.Remove(item);
                    }
                }
                if (null == item)
                {
                    Thread.Sleep(MicrowaitTime);
                    continue; // no items to process atm...
                }

                Icon icon = GetIcon(item);
                if (null == icon)
                    continue; // no icon could be fetched for this item
                // Icon is a dependency property, so it must be set on the node's own dispatcher
                // thread. BeginInvoke returns at once, so the icon is disposed later, on that
                // thread.
                item.Dispatcher.BeginInvoke(new Action(delegate
                {
                    // using(null) is legal. The shared folder icon is left undisposed because
                    // later folder nodes reuse it.
                    using (icon == _FolderIcon ? null : icon) // the folder icon is cached and shared
                    {
                        // Whatever size the shell returns, the bitmap is produced at 16 by 16
                        // pixels.
                        item.Icon = Imaging.CreateBitmapSourceFromHIcon(
                                            icon.Handle,
                                            Int32Rect.Empty,
                                            System.Windows.Media.Imaging.BitmapSizeOptions.FromWidthAndHeight(16, 16));
                    }
                }));

            }
        }

        /// <summary>
        /// Post that something is going to make use of a small shell image (icon).
        /// </summary>
        /// <param name="item">The object to queue for later drawing when there is time.</param>
        public static void ItemNeedsImage(VXSNode item)
        {
            // A null item throws NullReferenceException, not ArgumentNullException.
            if (null == item) throw new NullReferenceException("item cannot be null");
            if (item.Icon != null) return; // already loaded

            // The worker is created lazily under _WorkerLock, so concurrent first calls start only
            // one worker.
            lock (_WorkerLock)
            {
                if (null == _worker)
                {
                    _worker = new BackgroundWorker();
                    _worker.DoWork += new DoWorkEventHandler(DoWork);
                    _worker.RunWorkerAsync();
                }
            }

            lock (_items)
            {
                // Adding a node that is already queued has no effect.
                _items.Add(item);
            }
        }

        /// <summary>
        /// Post to the manager that an item was released and might not need it's ShellItem anymore.
        /// </summary>
        /// <param name="item">The item to forget.</param>
        public static void ItemDoesntNeedImage(VXSNode item)
        {
            if (null == item) throw new NullReferenceException("item cannot be null");
            lock (_items)
            {
                // Removing a node that is not queued does nothing.
                _items.Remove(item);
            }
        }


    }
}
