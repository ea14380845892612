using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    [CLSCompliant(false)]
    public interface ICompilation : INotifyPropertyChanged
    {
        /// <summary>
        /// 
        /// </summary>
        bool ShallSimulate { get; set; }
        /// <summary>
        /// 
        /// </summary>
        bool ShallVerify { get; set; }
        /// <summary>
        /// 
        /// </summary>
        bool ShallFinalize { get; set; }
        /// <summary>
        /// 
        /// </summary>
        HashSet<MediaType> SupportedMediaTypes { get; }
        /// <summary>
        /// 
        /// </summary>
        bool CanBurn(BurnContext context);
        /// <summary>
        /// 
        /// </summary>
        void GetDiscLayout(out int numSessions, out int numTracks);
        /// <summary>
        /// 
        /// </summary>
        void GetSize(out int usedCapacity);
        /// <summary>
        /// 
        /// </summary>
        void GetTrackLayout(int trackIndex, out int sessionIndex, out int trackStartAddress, out int readableTrackLength, out int overallTrackLength, out TrackType trackType);
    }

    /// <summary>
    /// Factory of the implementing burn model.
    /// Yields a burnable data entity for each of the a. license type (Audio, Data,
    /// Mixed, Copy) supported. All creations shall return a valid entity.
    /// </summary>
    public interface ICompilationFactory
    {
        /// <summary>
        /// 
        /// </summary>
        ICompilation CreateImageCompilation();
        /// <summary>
        /// 
        /// </summary>
        ICompilation CreateAudioCompilation();
        /// <summary>
        /// 
        /// </summary>
        ICompilation CreateCopyCompilation();
        /// <summary>
        /// 
        /// </summary>
        ICompilation CreateDataCompilation();
    }
}
