namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Result codes for burn and erase runs. NoError and MediumNotPresent have fixed values.
    /// WritingFailed starts at 1000, and every member after it counts up by one in declaration
    /// order. Inserting or reordering members below WritingFailed changes the numbers of all
    /// members that follow, which breaks any code that stores or compares these values as integers.
    /// </summary>
    public enum BurnError
    {
        /// <summary>
        /// Zero, so a default or uninitialised BurnError reads as no error.
        /// </summary>
        NoError = 0,
        /// <summary>
        /// Apart from NoError, this is the only code below 1000.
        /// </summary>
        MediumNotPresent = 1,
        /// <summary>Write error</summary>
        WritingFailed = 1000,
        /// <summary>Medium is write-protected (empty or non-writable)</summary>
        Medium_Not_Writable,
        /// <summary>The process was aborted manually</summary>
        Aborted,
        /// <summary>Verification failed</summary>
        VerificationFailed,
        /// <summary>Verification was aborted</summary>
        VerificationAborted,
        /// <summary>Error whilst reading from the medium</summary>
        ReadingFailed,
        /// <summary>Drive is busy with another command (error immediately returned)</summary>
        DriveInUse,
        /// <summary>The source compilation's size is greater than the volume available on the medium</summary>
        DiscTooSmallForCompilation,
        /// <summary>Media in device is of the wrong type</summary>
        WrongDiscTypeForCompilation,
        /// <summary></summary>
        DiscNotEmpty,
        /// <summary></summary>
        Medium_Not_Eraseable,
        /// <summary>Erase error</summary>
        Erase_Error,
        /// <summary></summary>
        ErrorSourceDiscCopyProtected,
        /// <summary></summary>
        SourceIsEmpty,
        /// <summary></summary>
        UndefinableError,
        /// <summary></summary>
        InternalError,
        /// <summary></summary>
        TrayIsLockedError,
        /// <summary></summary>
        TrayMoveError,
        /// <summary></summary>
        ReadError,
        /// <summary></summary>
        SimulationNotPossibleOnMedia,
        /// <summary>ISO Level 1 Media do not allow more than one session only</summary>
        MultisessionImagesNotAllowedOnISO,
        /// <summary></summary>
        AccessDeniedError,
        /// <summary></summary>
        NotImplementedError,
        /// <summary></summary>
        SessionNotFoundOnMedium,
        /// <summary></summary>
        CouldNotIdentifyFileSystem,
        /// <summary></summary>
        VolumeImportError,
        /// <summary></summary>
        MultisessionFilesystemsIncompatible,
        /// <summary></summary>
        InconsistentFSSettings,
        /// <summary></summary>
        NotPossibleToCopyLJRDiscs,
        /// <summary></summary>
        PreparationFailed,
        /// <summary></summary>
        ISOImagesOnlyAllowSingleSessionData,
        /// <summary></summary>
        ISOImagesNotAllowAudio,
        /// <summary></summary>
        AudioOnlyPossibleOnCD,
        /// <summary></summary>
        MaxTargetTracksExceeded,
        /// <summary></summary>
        PowerCalibrationError,
        /// <summary></summary>
        InvalidSourceTrackLayout,
        /// <summary></summary>
        SourceDriveEqualsTargetDrive,
        /// <summary></summary>
        DriveUsageForbidden,
        /// <summary></summary>
        NoSource
    }
    /// <summary>
    /// Describes the phase that is currently in process while burning or erasing.
    /// </summary>
    public enum BurnPhase
    {
        /// <summary></summary>
        BurnPhase_Undefined,
        /// <summary>Idle (no process running, default state)</summary>
        BurnPhase_Idle,
        /// <summary>Media is currently being written to</summary>
        BurnPhase_Writing,
        /// <summary>Media write process have completed, and media is now being re-read to verify the written content</summary>
        BurnPhase_EjectAndReloadForVerification,
        /// <summary>Verification is in process</summary>
        BurnPhase_Verify,
        /// <summary>The current process has finished successfully</summary>
        BurnPhase_Finished,
        /// <summary>Simulation is performed, it is checked if an optical medium can be written properly</summary>
        BurnPhase_Simulating,
        /// <summary>Only used for legacy media that is being written with many sessions</summary>
        BurnPhase_GenerateLeadOut,
        /// <summary>The medium is prepared for writing</summary>
        BurnPhase_PrepareMediaForWriting,
        /// <summary>The target files are being converted into the selected file system in the file cache </summary>
        BurnPhase_PrepareFileSystem
    }
}
