using System;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// The burn model implementation that provides the drives, actions and compilations.
    /// </summary>
    public interface IBurnModel : IDisposable
    {
        /// <summary>
        /// The collection of the available optical devices.
        /// </summary>
        OpticalDevicesProvider OpticalDevicesProvider { get; }
        /// <summary>
        /// Factory that yields the action factories.
        /// </summary>
        IActionFactoryFactory ActionFactoryFactory { get; }
        /// <summary>
        /// Factory that yields the compilations.
        /// </summary>
        ICompilationFactory CompilationFactory { get; }
    }

    /// <summary>
    /// Contains the available information of a disc's recognition status and MIG data.
    /// Class should possibly render the attributes as dependency properties, possibly contain 
    /// the attributes as readonly properties.
    /// Anyways the following attributes are required for the contract.
    /// </summary>
    public class OpticalMedia
    {
        #region ---- Properties ----
        ///<summary>The disc's volume name. Can be modified as needed.</summary>
        public string DiscLabel { get; set; }
        #endregion

        /// <summary>
        /// Contains information on sessions and track layout.
        /// </summary>
        public DiscLayout? DiscLayout { get; set; }

        /// <summary>
        /// Media Identification Data for the medium inside the parent device. 
        /// <strong>Note:</strong> May contain an invalid MIG information, hence the isValid flag must be evaluated before using the data 
        /// embedded in it.
        /// </summary>
        public MediumIdentificationDataType MIGValue { get; set; }

        /// <summary>
        /// True if a non writeable disc is found.
        /// </summary>
        public bool IsWriteLocked { get; set; }

        /// <summary>
        /// Status of the medium, is designed to contain values of type DiscType like "Writable".
        /// Gets initialized and may be uninitialized in case a disc was given that was blank and 
        /// uncategorizable otherwise.
        /// </summary>
        public DiscType? DiscType { get; set; }

        /// <summary>
        /// Capacities of the inserted disc media: media size in 2048 Bytes data blocks.
        /// Layout: totalCapacity as media size, usedCapacity as size of currently contained data, 
        /// freeCapacity as remaining size on medium that is free for more data.
        /// </summary>
        public DiscCapacity? DiscCapacity { get; set; }
    }///end -- class OpticalMedia

    /// <summary>
    /// 
    /// </summary>
    public struct DiscCapacity
    {
        /// <summary>
        /// 
        /// </summary>
        public PositionOnDisc totalCapacity;

        /// <summary>
        /// 
        /// </summary>
        public PositionOnDisc usedCapacity;

        /// <summary>
        /// 
        /// </summary>
        public PositionOnDisc freeCapacity;
    }
}
