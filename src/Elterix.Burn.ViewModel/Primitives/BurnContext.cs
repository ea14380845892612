using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.ComponentModel;


namespace Ellemex.Framework.Burn.ViewModel
{
	/// <summary>
	/// BurnContext provides access to the burn model, receives messages from the burn model and
	/// serves as a data context for the user interface.
	/// </summary>
	public partial class BurnContext : Freezable
	{
		#region Fields

		/// <summary>
		/// Reference to the BurnModelVM to which this control is connected
		/// </summary>
		private IBurnModel _burnModel = null;

		/// <summary>
		/// Reference to the compilation to burn.
		/// </summary>
		private ICompilation _compilation = null;
		#endregion //Fields

		#region Public Properties

		/// <summary>
		/// Gets or sets the factory object than creates actions.
		/// </summary>
		public IActionFactory Actions
		{
			get;
			private set;
		}

		/// <summary>
		/// Returns whether or not the current action is running.
		/// </summary>
		public bool ActionIsRunning
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets or sets the current action.
		/// </summary>
		public IAction CurrentAction
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets whether or not to perform a full erase before an overburn.
		/// </summary>
		public bool FullErase
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the current optical device to use for the action.
		/// </summary>
		public static readonly DependencyProperty TargetDeviceProperty =
			DependencyProperty.Register("TargetDevice",
										typeof( OpticalDevice ),
										typeof( BurnContext ),
										new UIPropertyMetadata( null, TargetDeviceChanged ));

		/// <summary>
		/// Gets or sets the current optical device to use for the action.
		/// </summary>
		public OpticalDevice TargetDevice
		{
			get
			{
				return (OpticalDevice)GetValue( BurnContext.TargetDeviceProperty );
			}
			set
			{
				// WPF calls TargetDeviceChanged only when the effective value changes, so
				// assigning the same device again registers no second listener.
				SetValue( BurnContext.TargetDeviceProperty, value );
			}
		}

		/// <summary>
		/// Gets or sets the last error.
		/// </summary>
		public ActionFinishedArgs LastError
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets whether the currently running action has to abort on media exchange or not
		/// </summary>
		/// <remarks>
		/// Setting this properties is only useful, if the model does no automatic user interaction handling
		/// </remarks>
		public bool AutomaticUserInteractionOnWrongMedia
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the current data compilation to burn.
		/// </summary>
		[System.CLSCompliant(false)]
		public ICompilation Compilation
		{
            get
            {
                return _compilation;
            }
            set
            {
                // The old compilation is unhooked before the field changes, so a replaced
                // compilation no longer raises state changes here or keeps this context reachable.
                // Setting the same instance removes and re-adds the handler, leaving one
                // subscription.
                if (_compilation != null)
                {
                    _compilation.PropertyChanged -= CompilationPropertyChangedEventHandler;
                }
                _compilation = value;
                if (_compilation != null)
                {
                    _compilation.PropertyChanged += CompilationPropertyChangedEventHandler;
                }
            }
		}

		/// <summary>
		/// Each read raises a SelectImageFile user interaction, so reading this property asks the
		/// handler again. A missing handler or an empty or null answer throws
		/// InvalidOperationException.
		/// </summary>
		public string ImageRecorderFileName
		{
			get
			{
				string imageFileName = "";
				// Boxed into an object local because OnUserInteraction takes its data by ref as
				// object. The handler's answer must be a string, or the cast below throws.
				object fileName = imageFileName;

				OnUserInteraction(UserInteractionInputType.SelectImageFile, ref fileName);
				imageFileName = (string)fileName;

				if (string.IsNullOrEmpty(imageFileName))
				{
					throw new InvalidOperationException("The RetrieveImageRecorderInfo event MUST be handled!");
				}

				return imageFileName;
			}
		}


		/// <summary>
		/// Gets or sets whether the action can be aborted.
		/// </summary>
		public static readonly DependencyProperty IsAbortableProperty =
			DependencyProperty.Register("IsAbortable",
										typeof( bool ),
										typeof( BurnContext ),
										new UIPropertyMetadata( true ));

		/// <summary>
		/// Gets or sets whether the action can be aborted.
		/// </summary>
		public bool IsAbortable
		{
			get
			{
				return (bool)GetValue( BurnContext.IsAbortableProperty );
			}
			set
			{
				SetValue( BurnContext.IsAbortableProperty, value );
			}
		}

		/// <summary>
		/// Burn progress as a fraction of 1.0.
		/// </summary>
		public static readonly DependencyProperty BurnProgressProperty =
			DependencyProperty.Register("BurnProgress",
										typeof( double ),
										typeof( BurnContext ),
										new UIPropertyMetadata( 0.0 ));
		/// <summary>
		/// Burn progress as a fraction of 1.0.
		/// </summary>
		public double BurnProgress
		{
			get
			{
				return (double)GetValue( BurnContext.BurnProgressProperty );
			}
			set
			{
				SetValue( BurnContext.BurnProgressProperty, value );
			}
		}

		/// <summary>
		/// Erase progress as a fraction of 1.0.
		/// </summary>
		public static readonly DependencyProperty EraseProgressProperty =
			DependencyProperty.Register("EraseProgress",
										typeof( double ),
										typeof( BurnContext ),
										new UIPropertyMetadata( 0.0 ));

		/// <summary>
		/// Erase progress as a fraction of 1.0.
		/// </summary>
		public double EraseProgress
		{
			get
			{
				return (double)GetValue( BurnContext.EraseProgressProperty );
			}
			set
			{
				SetValue( BurnContext.EraseProgressProperty, value );
			}
		}

		/// <summary>
		/// Gets or sets in which burn process phase the current burn process  
		/// </summary>
		public static readonly DependencyProperty MultiBurnProcessPhaseProperty =
			DependencyProperty.Register("MultiBurnProcessPhase",
										typeof( MultiBurnProcessPhase ),
										typeof( BurnContext ));

		/// <summary>
		/// Gets or sets in which burn process phase the current burn process  
		/// </summary>
		public MultiBurnProcessPhase MultiBurnProcessPhase
		{
			get
			{
				return (MultiBurnProcessPhase)GetValue( BurnContext.MultiBurnProcessPhaseProperty );
			}
			set
			{
				SetValue( BurnContext.MultiBurnProcessPhaseProperty, value );
			}
		}

		/// <summary>
		/// Gets or sets the current burn phase.
		/// </summary>
		public static readonly DependencyProperty CurrentBurnPhaseProperty =
			DependencyProperty.Register("CurrentBurnPhase",
										typeof( BurnPhase ),
										typeof( BurnContext ));

		/// <summary>
		/// Gets or sets the current burn phase.
		/// </summary>
		public BurnPhase CurrentBurnPhase
		{
			get
			{
				return (BurnPhase)GetValue( BurnContext.CurrentBurnPhaseProperty );
			}
			set
			{
				SetValue( BurnContext.CurrentBurnPhaseProperty, value );
			}
		}

		/// <summary>
		/// Gets or sets the current sub burn phase.
		/// </summary>
		public static readonly DependencyProperty CurrentSubBurnPhaseProperty =
			DependencyProperty.Register( "CurrentSubBurnPhase",
										typeof( SubBurnPhase ),
										typeof( BurnContext ));

		/// <summary>
		/// Gets or sets the current sub burn phase.
		/// </summary>
		public SubBurnPhase CurrentSubBurnPhase
		{
			get
			{
				return (SubBurnPhase)GetValue( BurnContext.CurrentSubBurnPhaseProperty );
			}
			set
			{
				SetValue( BurnContext.CurrentSubBurnPhaseProperty, value );
			}
		}

		/// <summary>
		/// Gets or sets the transfer speed at which the device is currently writing.
		/// </summary>
		public static readonly DependencyProperty TransferSpeedProperty =
			DependencyProperty.Register( "TransferSpeed",
										typeof( int ),
										typeof( BurnContext ),
										new UIPropertyMetadata( 0 ));

		/// <summary>
		/// Gets or sets the transfer speed at which the device is currently writing.
		/// </summary>
		public int TransferSpeed
		{
			get
			{
				return (int)GetValue( BurnContext.TransferSpeedProperty );
			}
			set
			{
				SetValue( BurnContext.TransferSpeedProperty, value );
			}
		}

		/// <summary>
		/// Registered without metadata, so the value is null until a buffer report is set.
		/// </summary>
		public static readonly DependencyProperty CurrentRecorderBufferStateProperty =
			DependencyProperty.Register( "CurrentRecorderBufferState",
										typeof( RecorderBufferState ),
										typeof( BurnContext ));

		public RecorderBufferState CurrentRecorderBufferState
		{
			get
			{
				return (RecorderBufferState)GetValue( BurnContext.CurrentRecorderBufferStateProperty );
			}
			set
			{
				SetValue( BurnContext.CurrentRecorderBufferStateProperty, value );
			}
		}

		/// <summary>
		/// Gets or sets the item currently being burned or written.
		/// </summary>
		public static readonly DependencyProperty TransferItemProperty =
			DependencyProperty.Register( "TransferItem",
										typeof( string ),
										typeof( BurnContext ));

		/// <summary>
		/// Gets or sets the item currently being burned or written.
		/// </summary>
		public string TransferItem
		{
			get
			{
				return (string)GetValue( BurnContext.TransferItemProperty );
			}
			set
			{
				SetValue( BurnContext.TransferItemProperty, value );
			}
		}

		/// <summary>
		/// Reports the amount of time estimated to perform the erase during the burn.
		/// The time is in seconds.
		/// </summary>
		public static readonly DependencyProperty EstimatedEraseTimeProperty =
			 DependencyProperty.Register( "EstimatedEraseTime",
										 typeof( uint ),
										 typeof( BurnContext ));

		/// <summary>
		/// Reports the amount of time estimated to perform the erase during the burn.
		/// The time is in seconds.
		/// </summary>
		public uint EstimatedEraseTime
		{
			get
			{
				return (uint)GetValue( BurnContext.EstimatedEraseTimeProperty );
			}
			set
			{
				SetValue( BurnContext.EstimatedEraseTimeProperty, value );
			}
		}

		#endregion //Public Properties

		#region Constructors

		/// <summary>
		/// A null model throws at once. The action factory comes from the model's
		/// ActionFactoryFactory and is bound to this context.
		/// </summary>
		public BurnContext( IBurnModel model )
		{
			if( model == null )
			{
				throw new ArgumentNullException( "model" );
			}
			_burnModel = model;
			ActionIsRunning = false;

			//create a set of actions for this context
			Actions = model.ActionFactoryFactory.CreateActionFactory( this );
		}

		#endregion //Constructors

		#region Public Methods

		/// <summary>
		/// Processes the starting of an action.  Sets the state to be ready to process
		/// messages from the action. This should only be called from the action
		/// itself.
		/// </summary>
		/// <param name="action"></param>
		public bool ActionStarting( IAction action )
		{
			// Only one action may run at a time. A second start returns false and leaves the
			// current action, its error state and the subscribers untouched.
			if( ActionIsRunning )
			{
				return false;
			}
			ActionIsRunning = true;
			CurrentAction = action;
			// Each run gets a fresh ActionFinishedArgs, so ActionFinished reports only what this
			// action records, not the previous result.
			LastError = new ActionFinishedArgs();	//reset the error status

			// The delegate is copied to a local so the null check and the call use the same
			// invocation list if a handler unsubscribes concurrently.
			var hdlr = ActionStarted;
			if( hdlr != null )
			{
				//fire an event that this action has begun
				var args = new ActionStartedArgs();
				args.StartedAction = CurrentAction;
				hdlr( this, args );
			}
			return true;
		}


		/// <summary>
		/// Notifies interested objects that a message occured. Simply fires an event.
		/// </summary>
		/// <param name="action"></param>
		public void ActionRuns( IAction action )
		{
			OnActionStateChanged();
		}


		/// <summary>
		/// Sets the state to be no longer busy. This is called by the action
		/// to say that it has finished an action.
		/// </summary>
		/// <param name="action"></param>
		public void ActionFailed( IAction action )
		{
			// Only the action registered by ActionStarting may finish; any other action throws.
			// ActionIsRunning is cleared before ActionFinished fires, so a handler can start the
			// next action. CurrentAction still refers to the finished action afterwards.
			if( action != CurrentAction )
			{
				throw new InvalidOperationException( "This action is not currently running" );
			}
			ActionIsRunning = false;
			RaiseActionFinished();
		}


		/// <summary>
		/// Sets the state to be no longer busy. This is called by the action
		/// to say that the action has succeeded.
		/// </summary>
		/// <param name="action"></param>
		public void ActionSucceeded( IAction action )
		{
			if( action != CurrentAction )
			{
				throw new InvalidOperationException( "This action is not currently running" );
			}
			// Same rule as ActionFailed. Success and failure differ only in what the action wrote
			// into LastError.
			ActionIsRunning = false;
			RaiseActionFinished();
		}


		/// <summary>
		/// Fires the ActionFinished event. This code is actually in a seperate
		/// function from ActionFailed or ActionSucceeded because you need
		/// ResetDevice to also fire this event. ResetDevice actually resets
		/// error state, so if this were called in ActionSucceeded or ActionFailed
		/// it would always overwrite the result state.
		/// </summary>
		internal void RaiseActionFinished()
		{
			// ActionFinished is raised synchronously on the calling thread with LastError, whereas
			// the state change is only queued to the dispatcher.
			OnActionStateChanged();
			var hdlr = ActionFinished;
			if( hdlr != null )
			{
				hdlr( this, LastError );
			}
		}


		/// <summary>
		/// Notifies interested objects that an action state changed occured. Simply fires an event.
		/// </summary>
		internal void OnActionStateChanged()
		{
			// BeginInvoke makes this callable from worker threads and never blocks. The event
			// always fires on this object's dispatcher thread, once per call, even for repeated
			// changes.
			this.Dispatcher.BeginInvoke( new Action( () =>
				{
					//fire the observable event
					var hdlr = ActionStateChangedEvent;
					if( hdlr != null )
					{
						hdlr( this, EventArgs.Empty );
					}
				} ) );
		}


		/// <summary>
		/// Notifies interested objects that a user interaction is required or at least possible.
		/// </summary>
		public UserInteractionReturnType OnUserInteraction( UserInteractionInputType inputType, ref object Data )
		{
			// Without subscribers the result is NotHandled and Data is left unchanged. Otherwise
			// the handler's InteractionReturn and its possibly replaced Data are passed back.
			UserInteractionReturnType interactionReturn = UserInteractionReturnType.NotHandled;

			var hdlr = UserInteractionEvent;
			if( hdlr != null )
			{
				var args = new UserInteractionEventArgs();
				args.InteractionInput = inputType;
				args.Data = Data;
				hdlr( this, args );
				interactionReturn = args.InteractionReturn;
				Data = args.Data;
			}

			return interactionReturn;
		}


		/// <summary>
		/// Called by the .NET framework to change the target device.
		/// </summary>
		/// <param name="depObject">Should be a pointer to a BurnContext.</param>
		/// <param name="e">Info on the changed event.</param>
		private static void TargetDeviceChanged( DependencyObject depObject, DependencyPropertyChangedEventArgs e )
		{
			// Rejects a null object and any runtime type whose name is not exactly BurnContext, so
			// a subclass instance also throws InvalidOperationException.
			if( depObject == null )
			{
				throw new ArgumentNullException();
			}
			var type = depObject.GetType();
			if( type.Name != "BurnContext" )
			{
				throw new InvalidOperationException();
			}
			var context = depObject as BurnContext;
			context.TargetDeviceChanged( e );
		}


		/// <summary>
		/// Called by the static TargetDeviceChanged function to actually make the change.
		/// </summary>
		/// <param name="e">Info on the changed event.</param>
		private void TargetDeviceChanged( DependencyPropertyChangedEventArgs e )
		{
			// Subscribers are notified first. Then the new device gets a DiscRecognitionStatus
			// listener and the old one loses it, so media changes on the selected device raise
			// ActionStateChangedEvent.
			OnActionStateChanged();

			if( e.NewValue != null )
			{
				var newDevice = e.NewValue as OpticalDevice;
				if( newDevice != null )
				{
					// DependencyPropertyDescriptor.AddValueChanged holds a strong reference to the
					// handler, so the device keeps this context alive until RemoveValueChanged
					// runs here or in Shutdown.
					var dpd = DependencyPropertyDescriptor.FromProperty( OpticalDevice.DiscRecognitionStatusProperty, typeof( OpticalDevice ) );
					dpd.AddValueChanged( newDevice, MediaChange );
				}
			}
			if( e.OldValue != null )
			{
				try
				{
					var oldDevice = e.OldValue as OpticalDevice;
					var dpd = DependencyPropertyDescriptor.FromProperty( OpticalDevice.DiscRecognitionStatusProperty, typeof( OpticalDevice ) );
					dpd.RemoveValueChanged( oldDevice, MediaChange );
				}
				catch( InvalidCastException )
				{
					Log.Warn( "BurnContext:TargetDeviceChanged", "Could not unregister old DiscRecognitionStatusProperty property listener!" );
				}
			}
		}


		/// <summary>
		/// Called when the media has changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MediaChange( object sender, EventArgs e )
		{
			OnActionStateChanged();
		}


		/// <summary>
		/// Called when the observable object has changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void CompilationPropertyChangedEventHandler( object sender, PropertyChangedEventArgs e )
		{
			OnActionStateChanged();
		}

        public void Shutdown()
        {
	        // Only an abortable running action is stopped. The action objects are disposed below
	        // in either case.
	        if( ActionIsRunning )
		    {
				// Abort action to release device lock
				if ( CurrentAction.CanAbort )
				{
					CurrentAction.Abort();
				}
		    }

			// Abort comes before disposal, so the running action can release its device lock while
			// its object is still usable.
			Actions.Burn.Dispose();
			Actions.Erase.Dispose();
			Actions.Eject.Dispose();

			// Stop listening to the device and the compilation, which would otherwise keep this context alive
			if( TargetDevice != null )
			{
				var dpd = DependencyPropertyDescriptor.FromProperty( OpticalDevice.DiscRecognitionStatusProperty, typeof( OpticalDevice ) );
				dpd.RemoveValueChanged( TargetDevice, MediaChange );
			}
			// Goes through the Compilation setter, which removes the PropertyChanged handler.
			Compilation = null;
        }
		#endregion //Public Methods


		#region Freezable Overrides

		/// <summary>
		/// Creates a copy of this BurnContext.
		/// </summary>
		/// <returns>Copy of this BurnControl as a Freezable object.</returns>
		protected override Freezable CreateInstanceCore()
		{
			// The copy shares the same burn model but gets its own action factory from the
			// constructor.
			return new BurnContext( _burnModel );
		}


		/// <summary>
		/// Copies values from the source burn context into another burn context.
		/// </summary>
		/// <param name="sourceFreezable">The source is considered the protoype.</param>
		protected override void CloneCore( Freezable sourceFreezable )
		{
			// base.CloneCore copies only dependency property values. A copied TargetDevice
			// triggers TargetDeviceChanged on the copy, which registers its own media listener.
			base.CloneCore( sourceFreezable );
			WritePreamble();

			if( sourceFreezable == null )
			{
				throw new ArgumentNullException( "sourceFreezable" );
			}

			var source = (BurnContext)sourceFreezable;
			//the compilation cannot be cloned
			//need to get around weirdness of WPF as this is not
			//burn model state
			Compilation = null;

			// Freezable does not copy plain CLR properties, so each one to keep must be assigned
			// here. CurrentAction, LastError and AutomaticUserInteractionOnWrongMedia are not
			// copied.
			FullErase = source.FullErase;

			WritePostscript();
		}


		/// <summary>
		/// Specifies whether this object can be frozen.
		/// </summary>
		/// <param name="isChecking">
		/// Whether we are actually freezing or just checking if we can.
		/// </param>
		/// <returns></returns>
		protected override bool FreezeCore( bool isChecking )
		{
			// Never freezable, so the context stays mutable; calling Freeze on it throws
			// InvalidOperationException.
			return false;
		}


		#endregion //Freezable Overrides
	} //BurnContext
} //Ellemex.Framework.Burn.ViewModel
