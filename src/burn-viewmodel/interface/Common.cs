using System;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Selects a drive type to scan.
    /// </summary>
    public enum DriveCapability
    {
        /// <summary>
        /// The flag indicates media drives supporting BD specific defect management.
        /// </summary>
        BDDefectManagement,
        /// <summary>
        /// Only drives identifying their firmware revisions
        /// </summary>
        FirmwareRevisionString
    };

    ///<summary>Status Of the Drive.</summary>
    public enum DriveStatus
    {
        /// <summary>
        /// Unlocked.
        /// </summary>
        Drive_Accessible,
        /// <summary>
        /// This drive resource and all its subresources are in exclusive state and the lock owner is
        /// a Ellemex application. Wait for the resource being unlocked and
        /// check the lock instance to get information about the application
        /// that blocks the own access to the resource.
        /// </summary>
        Drive_LockedByEllemexApplication,
        /// <summary>
        /// A required resource to lock is not accessible because it requires
        /// a higher privilege level, e.g. the current user does not have the permission to access this drive.
        /// Switch the client application to a higher privilege level to get access to this resource.
        /// </summary>
        Drive_NoRightsToAccessDevice,
        /// <summary>
        /// This drive resource and all of its subresources are in an exclusive state and the lock owner is
        /// not a Ellemex application. Wait for the resource becoming unlocked.
        /// NOTE: In this case, it is not possible to get the lock owner.
        /// </summary>
        Drive_LockedByOtherApplication,
        /// <summary>
        /// The drive is not connected or removed from the bus driver interface.
        /// </summary>
        DriveNotConnected,
        /// <summary>
        /// Statusinfo does not exist. For example returned when ejecting the drive tray or checking the status of
        /// ELLEMEX_DRIVE_STATUS_CERTIFICATION_RUN/ELLEMEX_DRIVE_STATUS_NO_CERTIFICATION if they are unsupported by the target drive.
        /// The drive is accessible to Ellemex applications  in this case.
        /// </summary>
        Drive_NoStateInfos,
        /// <summary>
        /// The drive is currently performing a certification run.
        /// </summary>
        DriveCertificationRunning,
        /// <summary>
        /// The drive has no valid certification of the drive producer assigned for the current medium's copyright type.
        /// </summary>
        DriveNoCertification

    };


    /// <summary>
    /// Gathered information about a disc's recognition status.
    /// </summary>
    public enum DiscRecognitionStatus
    {
        /// <summary>
        /// The related drive is currently analyzed.
        /// </summary>
        Analyzing,
        /// <summary>
        /// A disc is in a drive.
        /// </summary>
        DiscInDrive,
        /// <summary>
        /// No disc in the related drive.
        /// </summary>
        NoDiscInDrive,
        /// <summary>
        /// The disc recognition status could not be assigned to any of the previous values. So as a last 
        /// option the value is returning this.
        /// </summary>
        NoInformationAvailable,
    };


    /// <summary>Definition of the various Types of Content on the Disc.</summary>
    public enum DiscType
    {
        /// <summary><p class="brief_description">OPC. For example X-ray metadata</p></summary>
        OriginalPressedMedia,
        /// <summary>
        /// RAM (Random Access). For example BD-RE, although BD-R is OPC and can
        /// contain random access data as well (metadata).
        /// </summary>
        RandomAccessMedia,
        /// <summary>Writable</summary>
        Writable,
        /// <summary>Rewritable</summary>
        Rewritable,
        /// <summary>Disc Image.</summary>
        DiscImage,
        /// <summary>Status of the disc type not available</summary>
        StatusNotAvailable,
    };

        
    /// <summary>
    /// The various supported filesystems. A file session contains one of those.
    /// </summary>
    public enum FSType
    {
        /// <summary>ISO Filesystem</summary>
        ISO,
        /// <summary>UDF Filesystem</summary>
        UDF,
        /// <summary>Mixed ISO and UDF Filesystem</summary>
        Bridged,
        /// <summary>Audio Mode</summary>
        Audio,
        /// <summary>Unknown Filesystem</summary>
        Unknown,
    }

    
    /// <summary>
    /// This flag is set to a value if the copy protection statis is defined.
    /// </summary>
    public enum CopyProtectionStatus
    {
        /// <summary>The disc has no copy protection</summary>
        NoCopyProtection,
        /// <summary>The disc has CSS copy protection</summary>
        CSS,
        /// <summary>The disc has another copy protection</summary>
        Other,
        /// <summary>Concrete Copy Protection is not known</summary>
        CopyProtectionStatusNotAvailable,
    };


    /// <summary>
    /// Specifies how a folder is filled when an entry with the same name exists already.
    /// </summary>
    public enum DirectoryFillMode
    {
        /// <summary>Abort when a collision occurs</summary>
        FillAbortOnError,
        /// <summary>Rename the colliding entry automatically</summary>
        FillAutoRename,
        /// <summary>Merge the colliding folders</summary>
        FillMerge
    }


    /// <summary>
    /// Specifies the ISO9660 derivative type (plain ISO, Joilet or Romeo).
    /// </summary>
    public enum ISO9660Mode
    {
        /// <summary>Filesystem with ISO 9660 Volume Descriptor</summary>
        ISO9660,
        /// <summary>Filesystem with Joliet Volume Descriptor</summary>
        Joilet,
        /// <summary>Filesystem with Romeo Volume Descriptor</summary>
        Romeo,
        /// <summary>ISO 9660 Mode is Not Applicable</summary>
        NotApplicable
    }
}
