using System;
using System.ComponentModel;
using System.Windows;
using System.Collections.Specialized;


namespace Ellemex.Framework.Burn.ViewModel
{
	/// <summary>
	/// The burn engine is responsible for storing access to manager classes
	/// of the burn related model parts of the application
	/// </summary>
	public class BurnEngine : DependencyObject, IDisposable
	{
		/// <summary>
		/// Defines possible filter modes to create a filtered devices view
		/// </summary>
		public enum DevicesFilterMode
		{
			/// <summary>
			/// The explicit zero makes All the default value of the enum.
			/// </summary>
			All = 0,
			RecordersOnly,
			DVDRecordersOnly,
			BDRecordersOnly,
			ReadOnlyDevicesOnly,
			ImageRecorderOnly,
		}

		/// <summary>
		/// Status decribes possible states the engine can be in
		/// </summary>
		public static readonly DependencyProperty StatusProperty =
			DependencyProperty.Register( "Status", typeof( BurnEngineStatus ), typeof( BurnEngine ) );

		/// <summary>
		/// Current state of the engine
		/// </summary>
		public BurnEngineStatus Status
		{
			get
			{
				return (BurnEngineStatus)GetValue( StatusProperty );
			}
			set
			{
				SetValue( StatusProperty, value );
			}
		}

		/// <summary>
		/// Devices view as a collection view. Used to bind to with controls such as ItemsSource.
		/// </summary>
		public ICollectionView Devices
		{
			get;
			private set;
		}

		#region Constructors

		/// <summary>
		/// The devices view must exist before InitBurnEngine, which builds Devices from it.
		/// </summary>
		public BurnEngine( IBurnModel model )
		{
			if( model == null )
			{
				throw new ArgumentNullException( "model" );
			}
			_burnModel = model;
			_devicesView = new OpticalDevicesView( _burnModel );
			bDisposed = false;
			InitBurnEngine();
		}
		#endregion //Constructors

		#region Public Methods

		/// <summary>
		/// Factory for creating an OpticalDevice Collectionview with certain subset 
		/// </summary>
		/// <param name="filterMode">The kind of subset such as DVD Rewriteable</param>
		/// <param name="withImageRecorder">Indicates whether the Imagerecorder shall be appended or not</param>
		/// <returns>the OpticalDevicesView tailored as specified by the parameters</returns>
		public ICollectionView OpticalDevicesViewFactory( DevicesFilterMode filterMode, bool withImageRecorder )
		{
			return _devicesView.CreateView( filterMode, withImageRecorder );
		}

		public OpticalDevice GetTemporaryImageRecorder( ICompilation imageCompilation )
		{
			if( _burnModel == null )
			{
				throw new InvalidOperationException( "BurnEngine: The BurnModel is not accessible!" );
			}

			return _burnModel.OpticalDevicesProvider.CreateImageRecorder( imageCompilation );
		}

		#endregion //Public Methods
		#region Member Functions
		/// <summary>
		/// Initializes the engine to start the burn process
		/// </summary>
		private void InitBurnEngine()
		{
			// Stays NotInitialized while no device is known. With zero devices UpdateEngineState
			// is not called until the first CollectionChanged, so NoDriveFound is not reported at
			// start.
			Status = BurnEngineStatus.NotInitialized;

			// Register CollectionChanged event handler to update engine state with each devices list (collection) change
			_burnModel.OpticalDevicesProvider.CollectionChanged += UpdateEngineState;

			// Devices found before the engine was built raise no CollectionChanged event, so check them now
			if( _burnModel.OpticalDevicesProvider.Count > 0 )
			{
				// A null event argument is acceptable because UpdateEngineState does not read it.
				UpdateEngineState( this, null );
			}

			// Create a view to show all devices and the image recorder
			// create the view
			Devices = OpticalDevicesViewFactory( DevicesFilterMode.All, true );
		}


		/// <summary>
		/// Method to be called to recheck the state of the burn engine. Caused by CollectionChanged events and by the initialization
		/// </summary>
		private void UpdateEngineState( object sender, NotifyCollectionChangedEventArgs e )
		{
			// Locks the provider instance. This guards the enumeration only against code that
			// locks the same object.
			lock( _burnModel.OpticalDevicesProvider )
			{
				// If no device has been found, set engine to be in not initialized state
				if( _burnModel.OpticalDevicesProvider.Count == 0 )
				{
					Status = BurnEngineStatus.NoDriveFound;
				}
				else
				{
					// Check for each found drive if its status allows to use it
					bool driveUsable = false;
					foreach( var device in _burnModel.OpticalDevicesProvider )
					{
						// A drive counts as usable unless its status is one of these four. A
						// single usable drive is enough for Success.
						if( ( device.CurrentDriveStatus != DriveStatus.Drive_NoRightsToAccessDevice ) &&
							( device.CurrentDriveStatus != DriveStatus.DriveNoCertification ) &&
							( device.CurrentDriveStatus != DriveStatus.DriveNotConnected ) &&
							( device.CurrentDriveStatus != DriveStatus.Drive_NoStateInfos ) )
						{
							driveUsable = true;
						}
					}

					if( driveUsable == false )
					{
						Status = BurnEngineStatus.NoDriveAccessible;
					}
					else
					{
						Status = BurnEngineStatus.Success;
					}
				}
			}
		}
		#endregion
		#region IDisposable Members

		/// <summary>
		/// Permits the object to dispose managed resources.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Releases the managed and unmanaged resources used by an instance of the
		/// <see cref="BurnEngine"/> class.
		/// </summary>
		/// <param name="disposing"><lang cref="true"/> if the method is to free both managed and
		/// unmanaged resources; otherwise, <lang cref="false"/>.</param>
		private void Dispose( bool disposing )
		{
			// Calls after the first do nothing.
			if( !bDisposed )
			{
				if( disposing )
				{
					ReleaseManagedResources();
				}
				ReleaseUnmanagedResources();
				bDisposed = true;
			}
		}

		/// <summary>
		/// Frees unmanaged resources. 
		/// </summary>
		protected virtual void ReleaseUnmanagedResources()
		{

		}

		/// <summary>
		/// Frees managed resources.
		/// </summary>
		protected virtual void ReleaseManagedResources()
		{
			Status = BurnEngineStatus.NotInitialized;
			// Removing the handler stops the provider from keeping this engine alive. The provider
			// itself is not disposed here.
			_burnModel.OpticalDevicesProvider.CollectionChanged -= UpdateEngineState;
		}
		#endregion

		#region private field members

		private bool bDisposed;
		private IBurnModel _burnModel = null;
		private OpticalDevicesView _devicesView = null; // The collection of all detected optical devices, which can be used by the device combo box in the GUI
		#endregion //private field members
	} //BurnEngine
} //Ellemex.Framework.Burn.ViewModel
