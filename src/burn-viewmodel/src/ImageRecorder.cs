using System;
using System.Collections.Generic;
using System.Windows;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public abstract class ImageRecorder : OpticalDevice, IDisposable
    {
        /// <summary>
        /// A virtual recorder that claims every recorder flag and is never read-only. Its drive
        /// status starts as Drive_Accessible, while OpticalDevice otherwise defaults to
        /// Drive_NoStateInfos.
        /// </summary>
        public ImageRecorder()
            : base()
        {
            IsImageRecorder = true;
            IsBDRecorder = true;
            IsDVDRecorder = true;
            IsRecorder = true;
            IsReadOnly = false;
            ProductName = "Image Recorder";
            VendorName = "Ellemex";
            BusName = "Virtual Device";
            DeviceID = "virtual";
            // Because the letter is '?' rather than '\0' and MountPoint is empty, UniqueMountID
            // returns "?:\".
            DriveLetter = '?'; // no letter
            MountPoint = "";
            // Devices are sorted by SortIndex in ascending order, so this recorder follows every
            // device with a lower index.
            SortIndex = 27; 
            FirmwareRevision = null;

            // Every MediaType value is listed. MediaWriteSupport and MediaReadSupport reference
            // the same set instance, so changing one changes the other.
            HashSet<MediaType> types = new HashSet<MediaType>();
            foreach (MediaType mt in Enum.GetValues(typeof(MediaType)))
            {
                types.Add(mt);
            }
            MediaWriteSupport = types;
            MediaReadSupport = types;
            CurrentDriveStatus = DriveStatus.Drive_Accessible;
        }
        /// <summary>
        /// Mounts the given (newly) created image as virtual disc inside a dedicated drive (which is specific for the
        /// underlying VM as that must provide a drive for this to work).
        /// </summary>
        /// <param name="imageCompilation">The image to mount</param>
        public abstract void MountImage(ICompilation imageCompilation);
        /// <summary>
        /// File name of the image to be written.
        /// </summary>
        public string DestinationImageFileName { get; set; }

        /// <summary>
        /// Releases the resources held by this recorder.
        /// </summary>
        public abstract void Dispose();

    }
}
