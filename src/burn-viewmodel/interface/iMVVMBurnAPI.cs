using System;
using System.Windows;
using System.Windows.Interop;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Represents a element within a file hierarchy. This class is intended to be used in esp. compilation viewer, in this case at least a hookup of its PropertyChanged event is required. The convenient way is to register a PropertyChangedCallback with this class's static property definition fields defined in TreeNodeProperties, e.g. .
    /// </summary>
    /// <seealso cref="VXSNodeList"/>
    public abstract class VXSNode : DependencyObject
    {
        /// <summary>
        /// Changes the name of this node.
        /// </summary>
        /// <param name="newName">The new name for this node.</param>
        /// <remarks>
        /// If this node is a file and has no extension, it is not allowed
        /// to add one.
        /// </remarks>
        public abstract VXSLabelError Rename(string newName);
        /// <summary>
        /// The absolute path for this node, in the virtual tree.
        /// 
        /// Returns Path string containing the virtual (file system) path for this node to be used for the burn image.
        /// </summary>
        public abstract string Path { get; }
        /// <summary>
        /// The local path for this node. This might be "" in case nothing was
        /// assigned, thus indicating that this node was not added from a 
        /// source in the local file system.
        /// 
        /// Path name of source to be burned.
        /// </summary>
        public abstract string SourcePath { get; }
        /// <summary>
        /// The parent folder containing this node, null for the topmost folder.
        /// </summary>
        public abstract VXSFolderNode Parent { get; }

        #region Framework

        /// <summary>
        /// Name of this node.
        /// </summary>
        public string Name
        {
            // Backed by NameProperty, which is registered without metadata, so the default is
            // null. GetValue and SetValue must run on the node's dispatcher thread.
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }
        /// <summary>
        /// Icon that represents this node.
        /// </summary>
        public System.Windows.Media.ImageSource Icon
        {
            // Null means no icon has been loaded yet. IconManager.ItemNeedsImage skips nodes whose
            // Icon is already set, and the worker thread sets it only through the node's
            // Dispatcher.
            get { return (System.Windows.Media.ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public static readonly DependencyProperty NameProperty =
            DependencyProperty.Register("Name", typeof(string), typeof(VXSNode));
        /// <summary>
        /// 
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(System.Windows.Media.ImageSource), typeof(VXSNode));
        #endregion
        /// <summary>
        /// CTOR
        /// </summary>
        protected VXSNode()
        {
        }

        /// <summary>
        /// Removes this node from the underlying tree.
        /// </summary>
        public abstract void Detach();
    }

    /// <summary>
    /// Represents a terminal (file) within a file hierarchy.
    /// </summary>
    public abstract class VXSLeafNode : VXSNode
    {
        /// <summary>
        /// Returns the size in bytes of this file.
        /// </summary>
        public abstract ulong Size
        {
            // Unsigned, so a size can never be negative.
            get;
        }

        /// <summary>
        /// CTOR
        /// </summary>
        protected VXSLeafNode()
        {
        }
    }

    /// <summary>
    /// Represents a folder (directory) within a file hierarchy.
    /// </summary>
    public abstract class VXSFolderNode : VXSNode
    {
        /// <summary>
        /// Returns the sub NodeList in this folder.
        /// </summary>
        public abstract VXSNodeList SubNodes
        {
            // The list of direct children; nested folders hold their own lists.
            get;
        }

        /// <summary>
        /// Adds a new sub folder with a given name.
        /// </summary>
        /// <param name="folderName">Name of the new folder. Invalid characters will be replaced with '_'.</param>
        /// <param name="fillMode">Fill method to be used in case such a folder exists already.</param>
        public abstract VXSLabelError AddNewFolder(string folderName, DirectoryFillMode fillMode);
        /// <summary>
        /// Recursively adds all files and folders found in the given paths to this node.
        /// </summary>
        /// <param name="paths">The paths to read.</param>
        /// <param name="fillMode">Fill move to use when things collide.</param>
        public abstract void AddRecursive(IEnumerable<string> paths, DirectoryFillMode fillMode);
        /// <summary>
        /// Each visible folder must subscribe to it's sub node's events (eg. Properties.Name).
        /// </summary>
        public abstract void SubscribeView();
        /// <summary>
        /// Folders that are no longer visible shall unsubscribe.
        /// </summary>
        public abstract void UnsubscribeView();

        /// <summary>
        /// To be inherited by actual implementing VM.
        /// </summary>
        protected VXSFolderNode()
        {
        }
    }

    /// <summary>
    /// Simple observable collection of base class VXSNode.
    /// </summary>
    public class VXSNodeList : System.Collections.ObjectModel.ObservableCollection<VXSNode>
    {
        /// <summary>
        /// 
        /// </summary>
        public VXSNodeList()
            : base()
        {
            // A new list starts clean. Adding or removing items does not set IsDirty by itself;
            // whoever changes the list must set the flag.
            IsDirty = false;
        }

        /// <summary>
        /// Indicates whether this instance was changed recently, but not yet synched
        /// (or updated) with the burn engine (cause it is rather intense).
        /// </summary>
        /// <value></value>
        /// <returns>true when it is dirty.</returns>
        public bool IsDirty { get; set; }
    }


    #region ---- Windows API definitions ----

    /// <summary>
    /// P/Invoke declarations used by IconManager to read shell icons.
    /// </summary>
    internal class Win32
    {
        /// <summary>
        /// Makes SHGetFileInfo fill hIcon. Combine it with SHGFI_SMALLICON or SHGFI_LARGEICON to
        /// pick the size.
        /// </summary>
        public const uint SHGFI_ICON = 0x000000100;     // get icon

        /// <summary>
        /// Indicates the file's large icon.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x000000000;

        /// <summary>
        /// Indicates the file's small icon.
        /// </summary>
        public const uint SHGFI_SMALLICON = 0x000000001;

        /// <summary>
        /// cbSizeFileInfo must be the marshalled size of the SHFILEINFO passed by ref. With no
        /// CharSet given, the string is marshalled as ANSI.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(string pszPath,
                                       uint dwFileAttributes,
                                       ref SHFILEINFO psfi,
                                       uint cbSizeFileInfo,
                                       uint uFlags);
    }


    #endregion
}
