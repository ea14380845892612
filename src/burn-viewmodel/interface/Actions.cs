using System;
using System.Windows.Input;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Controls the required IActionFactory.
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// The burn action.
        /// </summary>
        Burn,
        /// <summary>
        /// The erase action.
        /// </summary>
        Erase,
        /// <summary>
        /// The eject action.
        /// </summary>
        Eject
    }

    /// <summary>
    /// These actions are raised when a new execution environment is requested.
    /// </summary>
    public interface IAction : IDisposable
    {
        /// <summary>
        /// If true, the Start command can be executed.
        /// </summary>
        Boolean CanStart{get;}
        /// <summary>
        /// Called when the current execution should start.
        /// </summary>
        void Start();
        /// <summary>
        /// If true, the Abort command can be executed.
        /// </summary>
        Boolean CanAbort{get;}
        /// <summary>
        /// Called when the current execution should be aborted.
        /// </summary>
        void Abort();
        /// <summary>
        /// A command object associated with The Start action.
        /// </summary>
        ICommand StartCommand { get; }
        /// <summary>
        /// A command object associated with The Abort action.
        /// </summary>
        ICommand AbortCommand { get; }
        /// <summary>
        /// Called when the process begins.
        /// </summary>
        void Prepare();
        /// <summary>
        /// Called when the operation has completed.
        /// </summary>
        void Done();
        /// <summary>
        /// Conveys the implementing ActionType.
        /// </summary>
        ActionType ActionType{get;}
    }
}
