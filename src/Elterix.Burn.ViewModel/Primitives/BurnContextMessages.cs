using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


namespace Ellemex.Framework.Burn.ViewModel
{
	public partial class BurnContext
	{
		/// <summary>
		/// The method used to handle general messages.
		/// </summary>
		public delegate void ActionStateChangedEventHandler( object sender, EventArgs e );

		/// <summary>
		/// Triggered when a message event happens.
		/// </summary>
		public event ActionStateChangedEventHandler ActionStateChangedEvent;


		/// <summary>
		/// Event arguments containing information about starting an action.
		/// </summary>
		public class ActionStartedArgs : EventArgs
		{
			/// <summary>
			/// Gets the action associated with this event.
			/// </summary>
			public IAction StartedAction;
		};


		/// <summary>
		/// The method used to handle action started events.
		/// </summary>
		public delegate void ActionStartedHandler( object sender, ActionStartedArgs args );

		/// <summary>
		/// Event raised when an action starts.
		/// </summary>
		public event ActionStartedHandler ActionStarted;


		/// <summary>
		/// Event arguments containing information about finishing an action.
		/// </summary>
		public class ActionFinishedArgs : EventArgs
		{
			/// <summary>
			/// Gets the final result from the action.
			/// </summary>
			public BurnError FinalResult;

			/// <summary>
			/// Gets the final result report from the action.
			/// </summary>
			public string FinalErrorReport;
		};


		/// <summary>
		/// The method used to handle action finished events.
		/// </summary>
		public delegate void ActionFinishedHandler( object sender, ActionFinishedArgs args );

		/// <summary>
		/// Event raised when an action finishes.
		/// </summary>
		public event ActionFinishedHandler ActionFinished;

		/// <summary>
		/// Event args for user input
		/// </summary>
		public class UserInteractionEventArgs : EventArgs
		{
			/// <summary>
			/// The type of requested user interaction
			/// </summary>
			public UserInteractionInputType InteractionInput
			{
				// Set by OnUserInteraction from its inputType before the handlers are invoked.
				get;
				set;
			}

			/// <summary>
			/// Indicates how the user interaction has been handled, default is <code>InteractionNotHandled</code>
			/// </summary>
			public UserInteractionReturnType InteractionReturn
			{
				// Keeps the enum's default value unless a handler assigns it. OnUserInteraction
				// returns this value to its caller.
				get;
				set;
			}

			/// <summary>
			/// Return Parameter of the user interaction
			/// </summary>
			public Object Data
			{
				// Carries input to the handler and the answer back. OnUserInteraction copies it
				// into the caller's ref argument, and ImageRecorderFileName expects a non-empty
				// string here.
				get;
				set;
			}
		}

		/// <summary>
		/// Delegate for user input handling
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void UserInteractionEventHandler( object sender, UserInteractionEventArgs e );


		/// <summary>
		/// Triggered when a user interation event happens.
		/// </summary>
		public event UserInteractionEventHandler UserInteractionEvent;


		/// <summary>
		/// Class used to send parameters to the method handling the AskUserToInsertTheDisc message.
		/// </summary>
		public class WaitForMediaInfo
		{
			/// <summary>
			/// Plain fields, null until assigned. The HashSet holds each expected media type at
			/// most once.
			/// </summary>
			public HashSet<MediaType> ExpectedMediaTypes;
			public MediaType DetectedMediaType;
		};


		/// <summary>
		/// Struct containing information about the buffer. This is applicable
		/// only for IDE devices.
		/// </summary>
		[System.CLSCompliant( false )]
		public class RecorderBufferState : EventArgs
		{
			/// <summary>
			/// The buffer size in KB.
			/// </summary>
			public uint recorderBufferSize;

			/// <summary>
			/// The used buffer in KB.
			/// </summary>
			public uint recorderBufferFilled;

			/// <summary>
			/// reports whether the recorderBufferFilled is known or unknown
			/// </summary>
			public bool recorderBufferStateAvailable;
		};
	} //BurnContext
} //Ellemex.Framework.Burn.ViewModel
