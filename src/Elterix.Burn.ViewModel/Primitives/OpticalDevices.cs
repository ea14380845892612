using System;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;


namespace Ellemex.Framework.Burn.ViewModel
{
	/// <summary>
	/// An observable device list. BurnEngine subscribes to its CollectionChanged and locks on this
	/// instance while reading it.
	/// </summary>
	public abstract class OpticalDevicesProvider : ObservableCollection<OpticalDevice>, IDisposable
	{
		/// <summary>
		/// Creates a ImageRecorder from a given Compilation
		/// </summary>
		/// <param name="imageComp"></param>
		/// <returns>the ImageRecorder OpticalDevice</returns>
		public abstract OpticalDevice CreateImageRecorder( ICompilation imageComp );

		/// <summary>
		/// Just a helper function to force the update of optical device infos
		/// </summary>
		public abstract void ForceUpdateDeviceInfos();
		
		public abstract void Dispose();
	} //OpticalDevicesProvider
} //Ellemex.Framework.Burn.ViewModel
