/*
 * Declares the contracts and data shapes shared between an importer component and its callers,
 * with no executable logic of its own. Callers implement the callback interfaces, whose overloaded
 * methods tell notifications apart by parameter types. They can also drive playback through
 * IPlayControl. The enums and structs carry the status codes, formats and file, server and
 * progress records passed through those calls. Several interop members use MarshalAs so bool
 * values cross the native boundary as single bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;		// For Arraylist

namespace ImporterWrapper
{
	#region Interface

	/// <summary>
	/// Every notification uses the name OnContentChange, so the overload that runs is picked at
	/// compile time from the static types of the arguments. For example, an errorcode typed
	/// serverStatusEffect reaches the string overload, and serverStatus reaches the two-UInt32 one.
	/// </summary>
	public interface IDLNACallbackRef
	{
		void OnContentChange(UPDATEINFOTYPE errorcode, string[,]folderList);	// For folder
		/// <summary>
		/// Each element arrives boxed as ValueType, so an implementer must unbox it to the concrete
		/// struct before reading fields.
		/// </summary>
		void OnContentChange(UPDATEINFOTYPE errorcode, ValueType[] svrList);    // For server

		void OnContentChange(serverNotify errorcode); 
		void OnContentChange(UPDATEINFOTYPE errorcode, UInt32 Remaintime); // For Remain time

		void OnContentChange(stopProgram errorCode);	// For Stop program

		/// <summary>
		/// ArrayList is untyped, so each element must be cast to its struct type, and a wrong cast
		/// throws InvalidCastException.
		/// </summary>
		void OnContentChange(UPDATEINFOTYPE errorcode, ArrayList propList);	// For Search
		void OnContentChange(UPDATEINFOTYPE errorcode, int index, string thumbnailPath);	// For Change thumbnail

		void OnContentChange(serverStatusEffect errorcode, string name);
		void OnContentChange(serverStatus errorcode, UInt32 num, UInt32 percent);
		/// <summary>
		/// The last four values match the fields of ProgressInTime one for one.
		/// </summary>
		void OnContentChange(UPDATEINFOTYPE errorcode, UInt32 num, UInt32 percent, UInt32 remaintime, Int32 totalPercent);	// For Progress in time
	}

    /// <summary>
    /// The device is reported both as a bare drive and as a drive string with its label, so a
    /// listener can match on the first and display the second.
    /// </summary>
    public interface IDeviceObserverRef
    {
        void UpdateDeviceInfo(deviceEvent devent, string drive, string driveWithLabel);
    }

	public interface IDCFCallback
	{
		void OnNotifyStatus(stopProgram status);	// Only for Stop Program

		/// <summary>
		/// Packs the num, percent, remaintime and totalPercent values into a ProgressInTime struct
		/// instead of passing separate arguments.
		/// </summary>
		void OnNotifyStatus(UPDATEINFOTYPE type, ProgressInTime percentage, ERRORTYPE error);	// For Progress in time
		void OnNotifyStatus(UPDATEINFOTYPE type, ERRORTYPE error);
		void OnNotifyStatus(UPDATEINFOTYPE type, ProgressInfo progressInfo);
		void OnNotifyStatus(UPDATEINFOTYPE type, string fileName, ERRORTYPE error);
	}

	public interface IVolumeCallback
	{
		/// <summary>
		/// U1 marshals the bool as one byte rather than the four-byte Win32 BOOL default.
		/// </summary>
		void OnNotifyVolumeStatus([MarshalAs(UnmanagedType.U1)] bool IsMute);
		void OnNotifyVolumeChange(int volume);
	}

    public interface IPlayControl
    {
        /// <summary>
        /// The return value is also marshalled as a single byte; InitPlay takes raw window
        /// pointers, so callers need an unsafe context.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool InitPlay(HWND__* hwnd, HWND__* hParentWnd);
        void SetPreviewRect(int left, int top, int right, int bottom);
    }

	#endregion

	#region Enums

	// DeviceCap
	public enum VideoDeviceCaps
	{
		/// <summary>
		/// Each value is a distinct single bit, so capabilities combine with bitwise OR. For
		/// example, ReadMic | Mpeg2Capture gives 0x0041, which has no member name of its own.
		/// </summary>
		VideoDeviceCapsReadMic			= 0x0040,
		VideoDeviceCapsHdvVcr			= 0x0020,
		VideoDeviceCapsStepMove			= 0x0010,
		VideoDeviceCapsBatchCapture		= 0x0008,
		VideoDeviceCapsDvAviCapture		= 0x0004,
		VideoDeviceCapsMpeg2tdCapture	= 0x0002,
		VideoDeviceCapsMpeg2Capture		= 0x0001
	}

	// States
	public enum videoDeviceState
	{
		videoDeviceStatePlayFastReverse		= 17,
		videoDeviceStatePlayFastForward		= 16,
		videoDeviceStatePlayReverse			= 15,
		videoDeviceStatePlayForward			= 14,
		videoDeviceStateStepReverse			= 13,
		videoDeviceStateStepForward			= 12,
		videoDeviceStatePlaySlowestReverse	= 11,
		videoDeviceStatePlayFastestReverse	= 10,
		videoDeviceStatePlaySlowestForward	=  9,
		videoDeviceStatePlayFastestForward	=  8,
		videoDeviceStateFastForward			=  7,
		videoDeviceStateFastReverse			=  6,
		videoDeviceStateRecordPause			=  5,
		videoDeviceStateRecord				=  4,
		videoDeviceStateStop				=  3,
		videoDeviceStatePause				=  2,
		videoDeviceStatePlay				=  1,
		/// <summary>
		/// Error is 0, so an uninitialized or default videoDeviceState reads as an error state.
		/// </summary>
		videoDeviceStateError				=  0
	}

	// HDV Mode
	public enum videoDeviceHdvMode
	{
		videoDeviceHdvModeDvConvOn		= 6,
		videoDeviceHdvModeDvConvOff		= 5,
		videoDeviceHdvModeHdvConvOn		= 4,
		videoDeviceHdvModeHdvConvOff	= 3,
		videoDeviceHdvModeAutoConvOn	= 2,
		videoDeviceHdvModeAutoConvOff	= 1,
		videoDeviceHdvModeUnknown		= 0
	}

	public enum FORMAT
	{
		/// <summary>
		/// Video formats run from 768 (0x300) to 782 and photo formats from 512 (0x200) to 518, so
		/// value &gt;&gt; 8 gives 3 for video and 2 for photo. Unknown (0) gives 0.
		/// </summary>
		vzFormat_Video_MPEG2TS_192	= 782,
		vzFormat_Video_SC2K			= 781,
		vzFormat_Video_M2e			= 780,
		vzFormat_Video_MPEG2PS_VZEV	= 779,
		vzFormat_Video_Sony_TaggedTS= 778,
		vzFormat_Video_Sony_MP4		= 777,
		vzFormat_Video_Sony_MVM		= 776,
		vzFormat_Video_MPEG1OR2		= 775,
		vzFormat_Video_DVRMS		= 774,
		vzFormat_Video_WMV			= 773,
		vzFormat_Video_AVI			= 772,
		vzFormat_Video_MPEG4		= 771,
		vzFormat_Video_MPEG2TS		= 770,
		vzFormat_Video_MPEG2PS		= 769,
		vzFormat_Video_MPEG1		= 768,
		vzFormat_Photo_DIB			= 518,
		vzFormat_Photo_VENUSYUV		= 517,
		vzFormat_Photo_TIFF			= 516,
		vzFormat_Photo_PNG			= 515,
		vzFormat_Photo_BMP			= 514,
		vzFormat_Photo_GIF			= 513,
		vzFormat_Photo_JPG			= 512,
		vzFormat_Unknown			= 0
	}

	public enum powerStatus
	{
		fileImporting	= 2,
		videoOnPlaying	= 1,
		onSetting		= 0,
		none			= 3,
	}

	// Camcorder mode
	public enum camcorderMode
	{
		camcorderModeCamera		= 2,
		camcorderModeVtr		= 1,
		camcorderModeUnknown	= 0
	}

	public enum folderType
	{
		folderTypePhoto	= 1,
		folderTypeVideo	= 0
	}

	public enum deviceEvent
	{
		deviceDeleted	= 1,
		deviceArrival	= 0
	}

	public enum deviceType
	{
		/// <summary>
		/// For the disc kinds from 1 to 8 and at 10, these numbers equal the matching dvdDiscType
		/// values, so a cast between the two enums keeps the meaning. checkDcf and checkIlink have
		/// no counterpart there.
		/// </summary>
		checkIlink	= 12,
		checkDcf	= 11,
		HddNoSupport	= 10,
		HddCam	= 8,
		HdDisc	= 7,
		DvdBDMV	= 6,
		DvdBDAV	= 5,
		DvdAVCHD	= 4,
		DvdPlusVr	= 3,
		DvdDashVr	= 2,
		Dvd_Video	= 1,
		/// <summary>
		/// Count is 9, equal to discTypeCount, while HddNoSupport, checkDcf and checkIlink have
		/// values above it.
		/// </summary>
		Count = 9
	};

	public enum dvdDiscType
	{
		discTypeHddCamNoSupport = 10,
		discTypeCount = 9,
		discTypeHddCam = 8,
		discTypeHdDisc = 7,
		discTypeDvdBDMV = 6,
		discTypeDvdBDAV = 5,
		discTypeDvdAVCHD = 4,
		discTypeDvdPlusVr = 3,
		discTypeDvdDashVr = 2,
		discTypeDvd_Video = 1,
		discTypeUnknown = 0
	};

	public enum serverStatusEffect
	{
		serverStatusUnActive	= 1,
		serverStatusActive		= 0
	}

	public enum serverStatus
	{
		serverStatusProtected	= 2,
		serverStatusDisConnect	= 1,
		serverStatusClosed		= 0
	}

	public enum stopProgram
	{
		/// <summary>
		/// stopCurrent is 0, so a default stopProgram value means stopCurrent.
		/// </summary>
		stopProgram	= 1,
		stopCurrent = 0
	}

	#endregion

	#region Structures

	public struct videoInput
	{
		// The name of the video input.
		public string	Name;

		// index of the video input.
		public int		iIndex;
	}

	public struct serverProp
	{
		public string serverID;
	
		public string serverName;
		
		public string mediaServerStatus;
		
		public string svrActiveStatus;
	}

	public struct fileProp
	{
		/// <summary>
		/// Every field except index is a string, so sizes, dates, margins and durations must be
		/// parsed before any arithmetic.
		/// </summary>
		public string objID;
	
		public string objectSpecID;
		
		public string objectName;
		
		public string referenceObjectID;
		
		public string referenceDateTime;
		
		public string registeredDateTime;

		public string createdDateTime;

		public string fileName;

		public string size;

		public string coverArt;

		public string coverArtProtocolInfo;

		public string passwordProtection;

		public string StartDateTime;
		public string EndDateTime;

		public string StartMargin;
		public string StopMargin;
		public string Duration;

		public string UpdatedDateTime;

		public string parentFolder;
		public string Format;

		public int index;
	}

	public struct folderProp
	{
		public string folderId;
		public string folderName;
	};

    public struct serverNotify
    {
        public string subRootID;
        public string specID;
        public string changeType;
        public string region;
        public string svrName;
        public string svrType;
    }

    public struct propertyDL
	{
		public string fileName;
		public string URL;
		public string DestinationPath;
		public string ObjectID;
		public ulong size;
		public string pszPassword;
		/// <summary>
		/// A plain bool in a struct marshals as a four-byte BOOL by default if it crosses to native
		/// code, unlike the U1 parameters above.
		/// </summary>
		public bool fWriteOnce;

		public string StartDateTime;
		public string EndDateTime;
		public string StartMargin;
		public string StopMargin;
		public string referenceDateTime;
	}

	// The native window handle that IPlayControl.InitPlay takes.
	public struct HWND__
	{
		public int unused;
	}

	// The values of IDLNACallbackRef's "Progress in time" notification.
	public struct ProgressInTime
	{
		public uint num;
		public uint percent;
		public uint remaintime;
		public int totalPercent;
	}

	// The progress that DiscEventObserverRef.Update passes.
	public struct ProgressInfo
	{
		public string fileName;
		public string ThumbName;
		public int currentNo;
		public int TotalNum;
		public int progress;
		public int totalProgress;
	}

	#endregion
}
