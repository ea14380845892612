using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Defines Messages which are possible
    /// </summary>
    public enum MessagePriority
    {
        /// <summary>
        /// The Trace message
        /// </summary>
        PRIO_TRACE = 0, // Messages for detailed trace output

        /// <summary>
        /// Debug message
        /// </summary>
        PRIO_DEBUG, // Messages useful for debugging (not critical)

        /// <summary>
        /// Information message
        /// </summary>
        PRIO_INFO, // Pure information messages

        /// <summary>
        /// Warning message
        /// </summary>
        PRIO_WARNING, // Setup, context or usage problems in the framework's C++ code

        /// <summary>
        /// Error message
        /// </summary>
        PRIO_ERROR, // Unexpected behavior in functionality provided by the framework's C++ code

        /// <summary>
        /// Fatal Message
        /// </summary>
        PRIO_FATAL // Fatal error like failed assertion
    };

    /// <summary>
    /// User Interactions which are possible
    /// </summary>
    public enum UserInteractionInputType
    {
        /// <summary>
        /// Restarts the system
        /// </summary>
        RestartSystem,

        /// <summary>
        /// Restarts the application
        /// </summary>
        RestartApp,

        /// <summary>
        /// Waits untils media is inserted
        /// </summary>
        WaitForMedia,

        /// <summary>
        /// Wait for media done.
        /// </summary>
        WaitForMediaDone,

        /// <summary>
        /// Erases non empty target medium
        /// </summary>
        EraseNonEmptyTargetMedium,

        /// <summary>
        /// Wrong target medium detected
        /// </summary>
        WrongMediumDetected,

        /// <summary>
        /// Selects an image file
        /// </summary>
        SelectImageFile,

        /// <summary>
        /// Selects an overwrite for an image
        /// </summary>
        Overburn
    };

    /// <summary>
    /// User Interactions which are possible
    /// </summary>
    public enum UserInteractionReturnType
    {
        /// <summary>
        /// No member has an explicit value, so Yes is 0 and each later member is one higher in
        /// declaration order. Inserting or reordering members changes the number of every member
        /// after it, including any value already stored or exchanged as an int.
        /// </summary>
        Yes,

        No,

        OK,

        Cancel,

        Retry,

        Ignore,

        Exit,

        Continue,

        Restart,

        Override,

        /// <summary>
        /// This is the last member and so has the highest implicit value, 10. A member added before
        /// it shifts it to 11.
        /// </summary>
        NotHandled
    };

    /// <summary>
    /// Extracted serialized icon information from Windows OS 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SHFILEINFO
    {
        /// <summary>
        /// Field order and types must match the native shell file info structure exactly, because
        /// sequential layout maps each field by position. This handle is unmanaged, and the struct
        /// never releases it.
        /// </summary>
        public IntPtr hIcon;
        /// <summary>
        /// Index into an image list, not a handle. It is kept as a 32-bit int to match the native
        /// field width.
        /// </summary>
        public int iIcon;
        /// <summary>
        /// Kept unsigned so that attribute flags with the high bit set keep their bit pattern.
        /// </summary>
        public uint dwAttributes;
        /// <summary>
        /// Marshalled as an inline UTF-16 buffer of 260 characters because CharSet is Unicode. A
        /// longer string is cut off, and one slot holds the terminator, so at most 259 characters
        /// survive the round trip.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        /// <summary>
        /// Inline buffer of 80 UTF-16 characters. Text longer than 79 characters is cut off on
        /// marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    /// <summary>
    /// Defines possible phases of the burn process.
    /// </summary>
    public enum MultiBurnProcessPhase
    {
        /// <summary>
        /// undefined
        /// </summary>
        Undefined,

        /// <summary>
        /// The burn process writes data to the image creator
        /// </summary>
        CreatingImage,

        /// <summary>
        /// The burn process writes a previously created image to the target rocorder(s)/medium(s)
        /// </summary>
        WritingToTargetRecorder,

        /// <summary>
        /// The burn process waits for the user to complete a action
        /// </summary>
        WaitingForUserInteraction,

        /// <summary>
        /// The burn process in interactive mode checks , and found that target media is not empty,
        /// asking the user to continue.
        /// </summary>
        EraseNonEmptyTarget
    }

    /// <summary>
    /// Defines possible physical drive phases 
    /// </summary>
    public enum SubBurnPhase
    {
        /// <summary>
        /// This is 0, the default of an uninitialised field or variable of this type, so it is also
        /// what an unset phase reads as.
        /// </summary>
        SubBurnPhase_Undefined,

        SubBurnPhase_Idle,

        /// <summary>
        /// Lead-in, user data and lead-out are declared in the order a disc is written: lead-in
        /// before the data area, lead-out after it. With implicit numbering, WriteLeadIn is 2,
        /// WriteUserData is 3 and WriteLeadOut is 4, so comparisons on the numeric value follow
        /// that sequence.
        /// </summary>
        SubBurnPhase_WriteLeadIn,

        SubBurnPhase_WriteUserData,

        SubBurnPhase_WriteLeadOut,

        /// <summary>
        /// Reading comes after the write phases. Any range check meant to cover only the write
        /// phases must stop below this value, which is 5.
        /// </summary>
        SubBurnPhase_Reading
    }

    /// <summary>
    /// Defines the possible error codes returned by the VXS label enting/setting method.
    /// </summary>
    public enum VXSLabelError
    {
        /// <summary>
        /// The supplied label was accepted, no error occured.
        /// </summary>
        labelOK, 

        /// <summary>
        /// The supplied label was taken already.
        /// </summary>
        labelAlreadyPresent,

        /// <summary>
        /// The supplied label a charater that is not allowed with the current naming convention.
        /// </summary>
        labelContainsForbiddenChars,

        /// <summary>
        /// The supplied label cannot be used by a file system due to unknown reasons.        
        /// </summary>
        labelIllegal
    }

    /// <summary>
    /// Defines the status of a optical drive's tray.
    /// </summary>
    public enum TrayStatus
    {
        /// <summary>
        /// The tray is closed.
        /// </summary>
        TrayClosed,

        /// <summary>
        /// The tray is open.
        /// </summary>
        TrayOpen,

        /// <summary>
        /// The tray status could not be determined.
        /// </summary>
        TrayInfoNotAvailable
    }

    /// <summary>
    /// Defines status of the optical storage medium
    /// </summary>
    public enum SessionStatus : int
    {
        /// <summary>
        /// No disc or tray open.
        /// </summary>
        SessionNoDisc,

        /// <summary>
        /// The current disc is empty.
        /// </summary>
        EmptyDisc,

        /// <summary>
        /// The inserted disc is random acceess medium and it is not empty
        /// </summary>
        RandomAccessMediaNonEmpty,

        /// <summary>
        /// Thwe current medium has an open session and is therebyt appendable.
        /// </summary>
        SessionClosedDiscAppendable,

        /// <summary>
        /// The current session is still open.
        /// </summary>
        SessionOpen,

        /// <summary>
        /// The current medium has a closed ession and cannot be extended.
        /// </summary>
        SessionClosedDiscClosed,

        /// <summary>
        /// Session status is not available.
        /// </summary>
        SessionNoInfos
    };

    /// <summary>
    /// Defines possible track types
    /// </summary>
    public enum TrackType
    {
        /// <summary>
        /// Data mode 1
        /// </summary>
        DataMode1,

        /// <summary>
        /// Data mode 2
        /// </summary>
        DataMode2, 

        /// <summary>
        /// Audio mode
        /// </summary>
        AudioMode,

        /// <summary>
        /// Track not available
        /// </summary>
        TrackLayoutNotAvailable
    }

    /// <summary>
    /// Defines possible media types
    /// </summary>
    public enum MediaType : int
    {
        /// <summary>
        /// Unknown media type
        /// </summary>
        MT_UNKNOWN = 0,
        
        /// <summary>
        /// No Disc in media type
        /// </summary>
        MT_NO_DISC,

        /// <summary>
        /// No information for media type
        /// </summary>
        MT_NO_INFORMATION,

        /// <summary>
        /// CD-ROM Media type
        /// </summary>
        MT_CD_ROM = 100,
        
        /// <summary>
        /// CD-RW 
        /// </summary>
        MT_CD_RW,

        /// <summary>
        /// CD-R
        /// </summary>
        MT_CD_R,

        /// <summary>
        /// DVD-ROM
        /// </summary>
        MT_DVD_ROM = 200,

        /// <summary>
        /// DVD+R
        /// </summary>
        MT_DVD_P_R,

        /// <summary>
        /// DVD+RW
        /// </summary>
        MT_DVD_P_RW, 

        /// <summary>
        /// DVD+R9
        /// </summary>
        MT_DVD_P_R9,

        /// <summary>
        /// DVD-R
        /// </summary>
        MT_DVD_M_R,

        /// <summary>
        /// DVD-RW 
        /// </summary>
        MT_DVD_M_RW,

        /// <summary>
        /// DVD-R9 
        /// </summary>
        MT_DVD_M_R9,

        /// <summary>
        /// DVD-RAM
        /// </summary>
        MT_DVD_RAM,

        /// <summary>
        /// BD-ROM
        /// </summary>
        MT_BD_ROM = 300,

        /// <summary>
        /// BD-R
        /// </summary>
        MT_BD_R,

        /// <summary>
        /// BD-RE 
        /// </summary>
        MT_BD_RE,

        /// <summary>
        /// Any CD type media
        /// </summary>
        MT_CD_ANY = 400,

        /// <summary>
        /// Any DVD type media
        /// </summary>
        MT_DVD_ANY,

        /// <summary>
        /// Any Blu-Ray disc type media
        /// </summary>
        MT_BD_ANY,

        /// <summary>
        /// Any Media type
        /// </summary>
        MT_ANY,

    };

    /// <summary>
    /// Denotes logical formats
    /// </summary>
    public enum LogicalFormatType
    {
        // a single session non empty data disc or an unrecorded generic optical disc
        DataSingleSession,

        // an empty or non empty data disc consisting of more than one session
        DataMultisession,

        // a single audio disc in the case of cd: an added cd-text block is not considered here
        Audio,
 
        // a mixed mode cd; the first track is a data track
        MixedMode,

        // a data disc with session 2 presenting audio tracks,
        // which may contain reduntant CDDA audio
        CDExtra,

        // empty data disc with data of no interest on it
        Empty,

        // no media availablein drive
        NoDisc,

        // no information available
        Unknown
    }
}
