using System.ComponentModel;
using System.Windows;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Interface to a class that controls a disc to disc copy burn process.
    /// </summary>
    public interface ICopyCompilation : ICompilation, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the optical drive that shall serve as data source for the disc to disc copy.
        /// </summary>
        OpticalDevice SourceDrive { get; set; }

        /// <summary>
        /// Gets or sets the fully qualified filename of the image file that shall be used to
        /// overburn the disc in the SourceDrive.
        /// </summary>
        string CopyOverImageFileName { get; set; }
    }
}
