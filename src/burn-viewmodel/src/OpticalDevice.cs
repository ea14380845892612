using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public class OpticalDevice : DependencyObject
    {

        #region ---- Dependency Properties ----
        /// <summary>
        /// 
        /// </summary>
        public static readonly DependencyProperty DiscRecognitionStatusProperty =
            DependencyProperty.Register("DiscRecognitionStatus", typeof(DiscRecognitionStatus), typeof(OpticalDevice),
            new UIPropertyMetadata(DiscRecognitionStatus.Analyzing));
        /// <summary>
        /// 
        /// </summary>
        public static readonly DependencyProperty CurrentDiscInDriveProperty =
            DependencyProperty.Register("CurrentDiscInDrive", typeof(OpticalMedia), typeof(OpticalDevice),
            new UIPropertyMetadata(null));
        /// <summary>
        /// 
        /// </summary>
        public static readonly DependencyProperty CurrentDriveStatusProperty =
            DependencyProperty.Register("CurrentDriveStatus", typeof(DriveStatus), typeof(OpticalDevice),
            new UIPropertyMetadata(DriveStatus.Drive_NoStateInfos));

        #endregion


        #region ---- Recorder Types Support ----
        /// <summary>
        /// Indication whether this device is read-only.
        /// <seealso cref="IsRecorder"/>
        /// </summary>
        public bool IsReadOnly { get; internal set; }

        /// <summary>
        /// Indication whether this device is a physical recorder.
        /// <seealso cref="IsReadOnly"/>
        /// </summary>
        public bool IsRecorder { get; internal set; }

        /// <summary>
        /// Indication whether this device is a DVD recorder.
        /// </summary>
        public bool IsDVDRecorder { get; internal set; }

        /// <summary>
        /// Indication whether this device is a BD recorder.
        /// </summary>
        public bool IsBDRecorder { get; internal set; }

        /// <summary>
        /// Indication whether this device is an Image Recorder.
        /// </summary>
        public bool IsImageRecorder { get; internal set; }

        /// <summary>
        /// Convenience setter for recorder type.
        /// </summary>
        /// <param name="ReadOnly">True/False if read-only is supported/not supported.</param>
        /// <param name="Recorder">True/False if recorder is supported/not supported.</param>
        /// <param name="DVDRecorder">True/False if DVD recorder is supported/not supported</param>
        /// <param name="BDRecorder">True/False if Blu-Ray recorder is supported/not supported</param>
        public void SetRecorderType(bool? ReadOnly, bool? Recorder, bool? DVDRecorder, bool? BDRecorder)
        {
            // A null argument leaves that flag unchanged. For example, SetRecorderType(null, true,
            // null, null) changes only IsRecorder.
            if (ReadOnly.HasValue)
                IsReadOnly = (bool)ReadOnly;
            if (Recorder.HasValue)
                IsRecorder = (bool)Recorder;
            if (DVDRecorder.HasValue)
                IsDVDRecorder = (bool)DVDRecorder;
            if (BDRecorder.HasValue)
                IsBDRecorder = (bool)BDRecorder;
        }
        #endregion

        /// <summary>
        /// The name of the drive's hardware product name. Not to be explicitly set.
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// The name of the drive's hardware manufacturer name. Not to be explicitly set.
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// The name of the drive's bus type which is connected to. Not to be explicitly set.
        /// </summary>
        public string BusName { get; set; }

        /// <summary>
        /// The ID that the manufacturer has assigned to this drive. Not to be explicitly set.
        /// </summary>
        public string DeviceID { get; set; }

        /// <summary>
        /// The preferred DOS drive letter that is used within the System::Drives call. Not to 
        /// be explicitly set.
        /// </summary>
        public char DriveLetter { get; set; }

        /// <summary>
        /// The mount point path that this device has according to System::Drives call. Not
        /// to be explicitly set.
        /// </summary>
        public string MountPoint { get; set; }

        /// <summary>
        /// Builds an identifier that is unique per mounted device. MountPoint must not be null,
        /// because its Length is read. For example, letter 'E' with an empty MountPoint gives
        /// "E:\", and a MountPoint of "C:\mnt\dvd\" is returned unchanged.
        /// </summary>
        public string UniqueMountID
        {
            get
            {
                string ret;

                // With no letter and no mount point, SortIndex is used instead, e.g. 3 gives
                // "3:\". Because SortIndex is a float, 2.5 gives "2.5:\", formatted with the
                // current culture's decimal separator.
                if ((DriveLetter == '\0') && (MountPoint.Length < 1))
                {
                    Log.Warn("BurnAPIDevice.UniqueMountPoint",
                        "The newly arrived drive is neither mounted to a drive letter, nor toa volume mount point!");
                    ret = SortIndex.ToString() + @":\";
                }
                else if (MountPoint.Length > 1)
                    ret = MountPoint;
                else
                    ret = DriveLetter.ToString() + @":\";

                return ret;
            }
        }

        /// <summary>
        /// The drives hardware revision. Not to be explicitly set.
        /// </summary>
        public string FirmwareRevision { get; set; }

        /// <summary>
        /// The drive hardware's firmware version date. Not to be explicitly set.
        /// </summary>
        public string FirmwareRevisionDate { get; set; }

        /// <summary>
        /// Enumerates the media types supported for writing.
        /// </summary>
        public HashSet<MediaType> MediaWriteSupport { get; set; }

        /// <summary>
        /// Enumerates the media types supported for reading.
        /// </summary>
        public HashSet<MediaType> MediaReadSupport { get; set; }

        /// <summary>
        /// Provides a sort index for this device. Drives are sorted after their SortIndex attribute value. 
        /// </summary>
        public float SortIndex { get; set; }

        /// <summary>
        ///  
        /// </summary>
        public DiscRecognitionStatus DiscRecognitionStatus
        {
            // Defaults to Analyzing until a status is set.
            get { return (DiscRecognitionStatus)GetValue(DiscRecognitionStatusProperty); }
            set { SetValue(DiscRecognitionStatusProperty, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public OpticalMedia CurrentDiscInDrive
        {
            // Defaults to null, i.e. no medium is known.
            get { return (OpticalMedia)GetValue(CurrentDiscInDriveProperty); }
            set { SetValue(CurrentDiscInDriveProperty, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public DriveStatus CurrentDriveStatus
        {
            // Defaults to Drive_NoStateInfos; ImageRecorder overrides this with Drive_Accessible.
            get { return (DriveStatus)GetValue(CurrentDriveStatusProperty); }
            set { SetValue(CurrentDriveStatusProperty, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public OpticalDevice()
        {
            // A plain device starts as a non-image recorder, and its other recorder flags keep
            // their false defaults.
            IsImageRecorder = false;
        }

        public enum MediaChangeMode
        {
            Inserted,
            Ejected
        }
    };
}
