namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// A consumer of this factory usually registers events to receive the created IAction implementation.
    /// </summary>
    public interface IActionFactory
    {
        /// <summary>
        /// 
        /// </summary>
        IAction Burn { get; }
        /// <summary>
        /// 
        /// </summary>
        IAction Erase { get; }
        /// <summary>
        /// 
        /// </summary>
        IAction Eject { get; }
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IActionFactoryFactory
    {
        /// <summary>
        /// Generates and returns an an object that implements the IActionFactory interface. 
        /// This implementor shall instantiate appropriate actions in a mutually exclusive fashion, that is shall
        /// not fire more than one event in the interface context at once.
        /// </summary>
        /// <param name="context">The BurnContext to work in.</param>
        /// <returns>An IActionFactory implementation.</returns>
        IActionFactory CreateActionFactory(BurnContext context);
    }
}
