using System.Windows;
using System.Windows.Interop;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Represents a virtual file system structure within a compilation.
    /// </summary>
    public interface VXS
    {
        /// <summary>
        /// Gets access to the root fo the virtual file system.
        /// </summary>
        VXSFolderNode RootNode { get; set; }
    }
}
