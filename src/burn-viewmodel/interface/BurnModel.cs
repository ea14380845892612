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
