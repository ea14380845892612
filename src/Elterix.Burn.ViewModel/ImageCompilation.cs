using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;


namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Represents an instance of a burn process that burns an ISO image to optical storage media.
    /// </summary>
    public interface IImageCompilation : ICompilation, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the fully qualified filename of the ISO image to burn.
        /// </summary>
        string ImageFileName { get; set; }
    }
}
