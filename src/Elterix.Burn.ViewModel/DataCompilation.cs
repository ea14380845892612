using System.ComponentModel;
using System.Windows;


namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Represents an instance of <see cref="Compilation"/> that carries data.
    /// </summary>
    public interface IDataCompilation : ICompilation, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the tree this <see cref="IDataCompilation"/> represents in a file system, including file system settings.
        /// </summary>
        VXS Tree { get; }

        /// <summary>
        /// Gets or sets burn volume label associated with this compilation
        /// </summary>
        string VolumeLabel { get; set; }

        /// <summary>
        /// Gets or sets whether multi session shall be burned.
        /// </summary>
        bool BurnMultiSession { get; set; }
    }

}
