/*
 * Wraps a single native player from UniPCMediaPlayer.dll in a disposable managed object. The
 * constructor allocates a native create-options handle, sets software decoding on it, and creates
 * the player with core value 1. If a process id is given, it is passed through a short-lived
 * unmanaged buffer. The only shared state is the two handles, m_uvpn and m_optHandle. Most
 * instance methods pass m_uvpn to one P/Invoke entry point and return its result unchanged.
 * Dispose or the finalizer releases the player, then the options, and zeroes each handle so
 * neither is released twice.
 */
using System;
using System.Runtime.InteropServices;

namespace TalraLio.Shared;

/// <summary>
/// No instance method checks m_disposed, so call them only before Dispose. After Dispose they would
/// pass IntPtr.Zero as the player handle to the native library.
/// </summary>
public class UnionVideoPlayerNode : IDisposable
{
	/// <summary>
	/// Members take the implicit values 0 through 9 in declaration order, so inserting or moving
	/// one shifts the value of every member after it.
	/// </summary>
	public enum MSG_TYPE
	{
		UMP_MSG_STATE_ERROR,
		UMP_MSG_STATE_CHANGED,
		UMP_MSG_VIDEO_SIZE_CHANGED,
		UMP_MSG_SEEK_COMPLETED,
		UMP_MSG_RECORD_START,
		UMP_MSG_SNAPSHOT,
		UMP_MSG_BUFFERING_START,
		UMP_MSG_BUFFERING_END,
		UMP_MSG_BUFFERING_UPDATE,
		UMP_MSG_VIDEO_RENDERING_START
	}

	/// <summary>
	/// Values run from 0 for UMP_WATERMARK_NONE to 4, and setTextWatermark passes them straight to
	/// c_setTextWatermark as enum-typed arguments.
	/// </summary>
	public enum UMP_WATERMARK_SCREEN_CORNER
	{
		UMP_WATERMARK_NONE,
		UMP_WATERMARK_TOP_LEFT,
		UMP_WATERMARK_TOP_RIGHT,
		UMP_WATERMARK_BOTTOM_LEFT,
		UMP_WATERMARK_BOTTOM_RIGHT
	}

	/// <summary>
	/// Implicit values 0 to 4, passed unchanged as the color argument of c_setTextWatermark.
	/// </summary>
	public enum UMP_WATERMARK_COLOR
	{
		UMP_WATERMARK_COLOR_BLACK,
		UMP_WATERMARK_COLOR_WHITE,
		UMP_WATERMARK_COLOR_RED,
		UMP_WATERMARK_COLOR_GREEN,
		UMP_WATERMARK_COLOR_BLUE
	}

	/// <summary>
	/// Numbering starts at 1, so 0 is not a member: FORMAT is 1 and SWR is 5.
	/// </summary>
	public enum OPTION
	{
		FASTPLAYER_OPT_CATEGORY_FORMAT = 1,
		FASTPLAYER_OPT_CATEGORY_CODEC,
		FASTPLAYER_OPT_CATEGORY_SWS,
		FASTPLAYER_OPT_CATEGORY_PLAYER,
		FASTPLAYER_OPT_CATEGORY_SWR
	}

	/// <summary>
	/// UNKNOWN is -1, DEFAULT 0, FASTPLAYER 1 and VLC 2. The literal 1 the constructor passes to
	/// c_create equals UMP_CORE_FASTPLAYER, and getPlayerCore returns a plain int that can be cast
	/// to this enum.
	/// </summary>
	public enum PLAYER_CORE
	{
		UMP_CORE_UNKNOWN = -1,
		UMP_CORE_DEFAULT,
		UMP_CORE_FASTPLAYER,
		UMP_CORE_VLC
	}

	/// <summary>
	/// Every value is explicit and they are not in declaration order (AVDELAY 10004 follows VOLUME
	/// 10006). FLOAT names lie in the 10001 to 10007 range and INT64 names from 20001 up. Cast a
	/// member to int for the property argument of getFloatProperty or getLongProperty; for example,
	/// (int)FASTPLAYER_PROP_INT64_BIT_RATE gives 20100.
	/// </summary>
	public enum PLAYER_INFO
	{
		FASTPLAYER_PROP_FLOAT_VIDEO_DECODE_FRAMES_PER_SECOND = 10001,
		FASTPLAYER_PROP_FLOAT_VIDEO_OUTPUT_FRAMES_PER_SECOND = 10002,
		FASTPLAYER_PROP_FLOAT_PLAYBACK_RATE = 10003,
		FASTPLAYER_PROP_FLOAT_PLAYBACK_VOLUME = 10006,
		FASTPLAYER_PROP_FLOAT_AVDELAY = 10004,
		FASTPLAYER_PROP_FLOAT_AVDIFF = 10005,
		FASTPLAYER_PROP_FLOAT_DROP_FRAME_RATE = 10007,
		FASTPLAYER_PROP_INT64_SELECTED_VIDEO_STREAM = 20001,
		FASTPLAYER_PROP_INT64_SELECTED_AUDIO_STREAM = 20002,
		FASTPLAYER_PROP_INT64_SELECTED_TIMEDTEXT_STREAM = 20011,
		FASTPLAYER_PROP_INT64_VIDEO_DECODER = 20003,
		FASTPLAYER_PROP_INT64_AUDIO_DECODER = 20004,
		FASTPLAYER_PROP_INT64_VIDEO_CACHED_DURATION = 20005,
		FASTPLAYER_PROP_INT64_AUDIO_CACHED_DURATION = 20006,
		FASTPLAYER_PROP_INT64_VIDEO_CACHED_BYTES = 20007,
		FASTPLAYER_PROP_INT64_AUDIO_CACHED_BYTES = 20008,
		FASTPLAYER_PROP_INT64_VIDEO_CACHED_PACKETS = 20009,
		FASTPLAYER_PROP_INT64_AUDIO_CACHED_PACKETS = 20010,
		FASTPLAYER_PROP_INT64_BIT_RATE = 20100,
		FASTPLAYER_PROP_INT64_TCP_SPEED = 20200,
		FASTPLAYER_PROP_INT64_ASYNC_STATISTIC_BUF_BACKWARDS = 20201,
		FASTPLAYER_PROP_INT64_ASYNC_STATISTIC_BUF_FORWARDS = 20202,
		FASTPLAYER_PROP_INT64_ASYNC_STATISTIC_BUF_CAPACITY = 20203,
		FASTPLAYER_PROP_INT64_TRAFFIC_STATISTIC_BYTE_COUNT = 20204,
		FASTPLAYER_PROP_INT64_LATEST_SEEK_LOAD_DURATION = 20300,
		FASTPLAYER_PROP_INT64_CACHE_STATISTIC_PHYSICAL_POS = 20205,
		FASTPLAYER_PROP_INT64_CACHE_STATISTIC_FILE_FORWARDS = 20206,
		FASTPLAYER_PROP_INT64_CACHE_STATISTIC_FILE_POS = 20207,
		FASTPLAYER_PROP_INT64_CACHE_STATISTIC_COUNT_BYTES = 20208,
		FASTPLAYER_PROP_INT64_LOGICAL_FILE_SIZE = 20209,
		FASTPLAYER_PROP_INT64_SHARE_CACHE_DATA = 20210,
		FASTPLAYER_PROP_INT64_IMMEDIATE_RECONNECT = 20211
	}

	/// <summary>
	/// Sequential implicit values 0 to 9, unlike UMPState, which uses single bits.
	/// </summary>
	public enum PLAYER_STATE
	{
		FASTPLAYER_STATE_IDLE,
		FASTPLAYER_STATE_INITIALIZED,
		FASTPLAYER_STATE_ASYNC_PREPARING,
		FASTPLAYER_STATE_PREPARED,
		FASTPLAYER_STATE_STARTED,
		FASTPLAYER_STATE_PAUSED,
		FASTPLAYER_STATE_COMPLETED,
		FASTPLAYER_STATE_STOPPED,
		FASTPLAYER_STATE_ERROR,
		FASTPLAYER_STATE_END
	}

	/// <summary>
	/// Each member is a distinct power of two, so states can be combined and tested as bit flags.
	/// For example, STARTED | PAUSED is 0x30, and (0x30 &amp; 0x20) != 0 detects PAUSED.
	/// </summary>
	public enum UMPState
	{
		UMP_STATE_IDLE = 1,
		UMP_STATE_INITIALIZED = 2,
		UMP_STATE_PREPARING = 4,
		UMP_STATE_PREPARED = 8,
		UMP_STATE_STARTED = 0x10,
		UMP_STATE_PAUSED = 0x20,
		UMP_STATE_STOPPED = 0x40,
		UMP_STATE_COMPLETED = 0x80,
		UMP_STATE_ERROR = 0x100,
		UMP_STATE_END = 0x200
	}

	/// <summary>
	/// Declared Cdecl to match the imports. The two string parameters are marshaled into managed
	/// strings on every invocation. The delegate must stay referenced on the managed side for as
	/// long as native code may call it; otherwise the garbage collector can reclaim it and the
	/// stored function pointer becomes invalid.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void fastplayer_event_cb(IntPtr uvpn, IntPtr userdata, int what, long arg1, long arg2, string strarg1, string strarg2, IntPtr extra);

	/// <summary>
	/// These keys, down to OPT_SKIP_ESTIMATETIMINGS, are slash-separated category/name strings
	/// meant for setOption or setIntOption on an existing player.
	/// </summary>
	public const string OPT_MAXFPS = "play/max-fps";

	public const string OPT_FRAMEDROP = "play/framedrop";

	public const string OPT_FASTFINDINFO = "play/fast_find_info";

	public const string OPT_USERAGENT = "misc/user-agent";

	public const string OPT_TIMEOUT = "io/timeout";

	public const string OPT_RECONNECT_TIMES = "io/reconnect-times";

	public const string OPT_RTSP_TRANSPORT = "io/rtsp-transport";

	public const string OPT_PACKETBUFFERING = "fp/player/packet-buffering";

	public const string OPT_SOUNDTOUCH = "fp/player/soundtouch";

	public const string OPT_SEEKBYBYTES = "fp/player/seek_by_bytes";

	public const string OPT_DROP_GOP_WHEN_MISS = "fp/player/misse-gop-packets";

	public const string OPT_LOW_DELAY_REFRESH = "fp/player/low_delay_refresh";

	public const string OPT_CHECK_GREEN_FRAME = "fp/player/check-green-frame";

	public const string OPT_FLUSHPACKETS = "fp/format/flush_packets";

	public const string OPT_SKIP_ESTIMATETIMINGS = "fp/format/skip_estimate_timings";

	/// <summary>
	/// Same text as the literal the constructor passes to c_addCreateOpt. This key goes on the
	/// create-options handle before the player exists, not through setOption.
	/// </summary>
	public const string CREATEOPT_DECODE_TYPE = "fp/create/decode_type";

	/// <summary>
	/// Holding the delegate given to setEventCallback in this field keeps it reachable for as long
	/// as this object is.
	/// </summary>
	public fastplayer_event_cb event_cb;

	/// <summary>
	/// IntPtr.Zero before c_create returns and again after Dispose.
	/// </summary>
	private IntPtr m_uvpn = IntPtr.Zero;

	/// <summary>
	/// Makes the body of Dispose(bool) run at most once, even if Dispose is called again or the
	/// finalizer follows.
	/// </summary>
	private bool m_disposed = false;

	/// <summary>
	/// Allocated in the constructor and kept for the player's whole lifetime. It is released only
	/// after the player in Dispose, or earlier in the finalizer.
	/// </summary>
	private IntPtr m_optHandle = IntPtr.Zero;

	/// <summary>
	/// Every import uses Cdecl and CharSet.Ansi, so plain string arguments go out as ANSI. The DLL
	/// is loaded at the first call, which is this one in the constructor, and a missing DLL throws
	/// DllNotFoundException there.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPAllocCreateOptions", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr c_allocCreateOpts();

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPAddCreateOpt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_addCreateOpt(IntPtr optHandle, string key, string value);

	/// <summary>
	/// The returned IntPtr is ignored by both the finalizer and Dispose.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPReleaseCreateOptions", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr c_releaseCreateOpt(IntPtr optHandle);

	/// <summary>
	/// Despite its name, the third parameter receives the create-options handle in the constructor,
	/// not a player handle.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPCreatePlayer", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr c_create(int core, IntPtr affinityPid, IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPReleasePlayer", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_release(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_setPlayerCore", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setPlayerCore(IntPtr uvpn, int core);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetPlayerCore", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_getPlayerCore(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetAttributes", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_setAttributes(IntPtr uvpn, int attributes, float param);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetAttributes", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern float c_getAttributes(IntPtr uvpn, int attributes);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetRenderTarget", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setHwnd(IntPtr uvpn, IntPtr hwnd);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetWindowSize", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setWindowSize(IntPtr uvpn, int width, int hight);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetDataSource", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_setDataSource(IntPtr uvpn, string url);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetOption", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setOption(IntPtr uvpn, string key, string value);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetIntOption", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setIntOption(IntPtr uvpn, string key, long value);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetFloatProperty", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern float c_getFloatProperty(IntPtr uvpn, int property, float dfault);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetLongProperty", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern long c_getLongProperty(IntPtr uvpn, int property, long dfault);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPPrepareAsync", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_prepareAsync(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPStart", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_start(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPPause", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_pause(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPStop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_stop(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPReset", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_reset(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSeekTo", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_seekTo(IntPtr uvpn, long msec);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetVolume", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setPlaybackVolume(IntPtr uvpn, float volume);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetVolume", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern float c_getPlaybackVolume(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetSpeed", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setSpeed(IntPtr uvpn, float speed);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetState", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_getState(IntPtr uvpn);

	/// <summary>
	/// A bool return with no MarshalAs uses the default 4-byte Win32 BOOL marshaling, where any
	/// nonzero value becomes true.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPIsPlaying", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern bool c_isPlaying(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetCurrentPosition", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern long c_getCurrentPosition(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetDuration", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern long c_playerGetDuration(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetKeyIv", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_setKeyIv(IntPtr uvpn, string key, string iv);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_version", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr c_version(IntPtr uvpn);

	/// <summary>
	/// This string, like file_name in c_startRecord, goes through the custom marshaler type named
	/// in the attribute rather than ANSI. That type must be resolvable when the call is made, or
	/// marshaling throws before the native entry point runs.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPTakeSnapshot", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_takeSnapshot(IntPtr uvpn, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string name);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPStartRecord", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_startRecord(IntPtr uvpn, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MiraVex.UTF8Marshaler")] string file_name);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPStopRecord", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_stopRecord(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPStepPlay", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_stepPlay(IntPtr uvpn);

	/// <summary>
	/// The byte array is passed as a pointer to its first element for the duration of the call.
	/// setTextWatermark supplies the bytes already NUL-terminated.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetTextWatermark", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_setTextWatermark(IntPtr uvpn, byte[] text, UMP_WATERMARK_SCREEN_CORNER screenCorner, UMP_WATERMARK_COLOR color, int fontSize);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_setLoop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setLoop(IntPtr uvpn, int loop);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_getLoop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_getLoop(IntPtr uvpn);

	/// <summary>
	/// The bool argument also uses the default 4-byte BOOL marshaling.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_setStreamSelected", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setStreamSelected(IntPtr uvpn, int strean, bool selected);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_startPlayerRtsp", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_startPlayerRtsp(IntPtr uvpn, IntPtr drawable, string url);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_startPlayerFile", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_startPlayerFile(IntPtr uvpn, IntPtr drawable, string url);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_startPlayerHwFile", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_startPlayerHwFile(IntPtr uvpn, IntPtr drawable, string url);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_startPlayerHwRtsp", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_startPlayerHwRtsp(IntPtr uvpn, IntPtr drawable, string url);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_stopPlayerRtsp", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_stopPlayerRtsp(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "uvpn_setVfilter", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_setVfilter(IntPtr uvpn, string vfilter);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetUserInfo", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_setUserInfo(IntPtr uvpn, string appID, string channel, string client_version, string track_id, int is_upload);

	/// <summary>
	/// The native side receives a function pointer created for eventcb, so the delegate must be
	/// kept reachable by managed code; see event_cb.
	/// </summary>
	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetEventCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setEventCallback(IntPtr uvpn, IntPtr userdata, fastplayer_event_cb eventcb);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetLastErr", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_getLastErr(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPSetScalingMode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern void c_setScalingMode(IntPtr Handle, int mode);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPOpenMipMap", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_openMipMap(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPCloseMipMap", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_closeMipMap(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPGetChildPid", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern long c_getChildPid(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPOpenHWaccelAttributes", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_openHWaccelAttributes(IntPtr uvpn);

	[DllImport("UniPCMediaPlayer.dll", EntryPoint = "UMPCloseHWaccelAttributes", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern int c_closeHWaccelAttributes(IntPtr uvpn);

	/// <summary>
	/// Allocates options, sets decode_type to sw, then creates the player with core 1 and those
	/// options. The options handle stays allocated after creation and is released only on disposal
	/// or finalization.
	/// </summary>
	public UnionVideoPlayerNode(long pid = 0L)
	{
		m_optHandle = c_allocCreateOpts();
		// A nonzero result is only logged, and construction continues with the same options
		// handle.
		if (c_addCreateOpt(m_optHandle, "fp/create/decode_type", "sw") != 0)
		{
			Console.WriteLine("====================> Error: c_addCreateOpt returns fail.");
		}
		// Zero is the default meaning no process id. Any other value, including negatives, is sent
		// as an 8-byte buffer.
		if (pid != 0)
		{
			// Eight bytes fit one long. BitConverter uses machine byte order, so on a
			// little-endian x86 machine pid 0x1234 is stored as 34 12 00 00 00 00 00 00.
			IntPtr intPtr = Marshal.AllocHGlobal(8);
			byte[] bytes = BitConverter.GetBytes(pid);
			Marshal.Copy(bytes, 0, intPtr, bytes.Length);
			// The returned handle is stored without checking it against IntPtr.Zero.
			m_uvpn = c_create(1, intPtr, m_optHandle);
			// The buffer is freed as soon as c_create returns, so the pointer is valid only during
			// that call.
			Marshal.FreeHGlobal(intPtr);
		}
		else
		{
			// With no pid, IntPtr.Zero is passed in place of the buffer pointer.
			m_uvpn = c_create(1, IntPtr.Zero, m_optHandle);
		}
	}

	/// <summary>
	/// Runs on the finalizer thread only if Dispose was never called. It releases the options
	/// handle first and zeroes it, so Dispose(false) then skips the options and releases only the
	/// player.
	/// </summary>
	~UnionVideoPlayerNode()
	{
		if (m_optHandle != IntPtr.Zero)
		{
			c_releaseCreateOpt(m_optHandle);
			m_optHandle = IntPtr.Zero;
		}
		Dispose(disposing: false);
	}

	/// <summary>
	/// SuppressFinalize keeps the finalizer from running after the handles are already released.
	/// </summary>
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The same release work runs whether disposing is true or false. The player is released before
	/// its create options, and each handle is zeroed right after release, so a repeated call finds
	/// nothing left to release.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!m_disposed)
		{
			if (m_uvpn != IntPtr.Zero)
			{
				c_release(m_uvpn);
				m_uvpn = IntPtr.Zero;
			}
			if (m_optHandle != IntPtr.Zero)
			{
				c_releaseCreateOpt(m_optHandle);
				m_optHandle = IntPtr.Zero;
			}
			m_disposed = true;
		}
	}

	/// <summary>
	/// Identical to calling the constructor with the same pid, including the default of 0.
	/// </summary>
	public static UnionVideoPlayerNode newInstance(long pid = 0L)
	{
		return new UnionVideoPlayerNode(pid);
	}

	public int getPlayerCore()
	{
		return c_getPlayerCore(m_uvpn);
	}

	/// <summary>
	/// Writes the handle value to the console before passing it to the native render-target call.
	/// </summary>
	public void setHwnd(IntPtr hwnd)
	{
		Console.WriteLine("setHwnd " + hwnd.ToString());
		c_setHwnd(m_uvpn, hwnd);
	}

	public void setWindowSize(int width, int hight)
	{
		c_setWindowSize(m_uvpn, width, hight);
	}

	public int setDataSource(string url)
	{
		return c_setDataSource(m_uvpn, url);
	}

	/// <summary>
	/// Key and value are sent as ANSI strings. The OPT_ constants above supply the keys.
	/// </summary>
	public void setOption(string key, string value)
	{
		c_setOption(m_uvpn, key, value);
	}

	public void setIntOption(string key, long value)
	{
		c_setIntOption(m_uvpn, key, value);
	}

	/// <summary>
	/// The property id and the dfault value both go to the native getter, which returns the float
	/// result. getLongProperty does the same with a long.
	/// </summary>
	public float getFloatProperty(int property, float dfault)
	{
		return c_getFloatProperty(m_uvpn, property, dfault);
	}

	public long getLongProperty(int property, long dfault)
	{
		return c_getLongProperty(m_uvpn, property, dfault);
	}

	public int prepareAsync()
	{
		return c_prepareAsync(m_uvpn);
	}

	/// <summary>
	/// Fills the first string argument with a fixed app ID literal. The uuid argument is sent as
	/// the native track_id parameter and isUpload passes through unchanged.
	/// </summary>
	public int setUserInfo(string channel, string clientVersion, string uuid, int isUpload)
	{
		return c_setUserInfo(m_uvpn, "YOUR_APP_ID", channel, clientVersion, uuid, isUpload);
	}

	public int start()
	{
		return c_start(m_uvpn);
	}

	public int pause()
	{
		return c_pause(m_uvpn);
	}

	public int stop()
	{
		return c_stop(m_uvpn);
	}

	public int reset()
	{
		return c_reset(m_uvpn);
	}

	/// <summary>
	/// msec is passed unchanged; the int result of the native call is returned as is.
	/// </summary>
	public int seekTo(long msec)
	{
		return c_seekTo(m_uvpn, msec);
	}

	public void setPlaybackVolume(float volume)
	{
		c_setPlaybackVolume(m_uvpn, volume);
	}

	public float getPlaybackVolume()
	{
		return c_getPlaybackVolume(m_uvpn);
	}

	public void setSpeed(float speed)
	{
		c_setSpeed(m_uvpn, speed);
	}

	public int getState()
	{
		return c_getState(m_uvpn);
	}

	public bool isPlaying()
	{
		return c_isPlaying(m_uvpn);
	}

	public long getCurrentPosition()
	{
		return c_getCurrentPosition(m_uvpn);
	}

	public long playerGetDuration()
	{
		return c_playerGetDuration(m_uvpn);
	}

	public int setKeyIv(string key, string iv)
	{
		return c_setKeyIv(m_uvpn, key, iv);
	}

	public void setScalingMode(int mode)
	{
		c_setScalingMode(m_uvpn, mode);
	}

	/// <summary>
	/// Only 0 closes the effect; every other value, including negatives, opens it. For example, 0
	/// calls c_closeMipMap and 1 or -1 calls c_openMipMap, and either native result is returned.
	/// </summary>
	public int VideoGaussianblurMipMap(int value)
	{
		if (value == 0)
		{
			return c_closeMipMap(m_uvpn);
		}
		return c_openMipMap(m_uvpn);
	}

	public int setTextWatermark(string text, UMP_WATERMARK_SCREEN_CORNER screenCorner, UMP_WATERMARK_COLOR color, int fontSize)
	{
		// The text goes out as NUL-terminated UTF-8 bytes rather than an ANSI string. A null text
		// throws from Encoding.GetBytes before the native call.
		return c_setTextWatermark(m_uvpn, System.Text.Encoding.UTF8.GetBytes(text + "\0"), screenCorner, color, fontSize);
	}

	/// <summary>
	/// The name goes through the custom marshaler declared on c_takeSnapshot, not ANSI, and the
	/// same holds for startRecord.
	/// </summary>
	public int takeSnapshot(string name)
	{
		return c_takeSnapshot(m_uvpn, name);
	}

	public int startRecord(string file_name)
	{
		return c_startRecord(m_uvpn, file_name);
	}

	public int stopRecord()
	{
		return c_stopRecord(m_uvpn);
	}

	public int stepPlay()
	{
		return c_stepPlay(m_uvpn);
	}

	public int setAttributes(int attributes, float param)
	{
		return c_setAttributes(m_uvpn, attributes, param);
	}

	public float getAttributes(int attributes)
	{
		return c_getAttributes(m_uvpn, attributes);
	}

	/// <summary>
	/// The native int result is dropped here and in closeHWaccelAttributes, so callers get no
	/// success or failure code.
	/// </summary>
	public void openHWaccelAttributes()
	{
		c_openHWaccelAttributes(m_uvpn);
	}

	public void closeHWaccelAttributes()
	{
		c_closeHWaccelAttributes(m_uvpn);
	}

	/// <summary>
	/// The native library keeps a pointer to eventcb, so the caller must keep the delegate
	/// referenced, for example in event_cb, while callbacks can still arrive.
	/// </summary>
	public void setEventCallback(IntPtr userdata, fastplayer_event_cb eventcb)
	{
		c_setEventCallback(m_uvpn, userdata, eventcb);
	}

	/// <summary>
	/// Returns the native int unchanged; reading it right after another call's nonzero result is
	/// how a caller can get an error code.
	/// </summary>
	public int getLastErr()
	{
		return c_getLastErr(m_uvpn);
	}

	/// <summary>
	/// The native long result is returned without conversion.
	/// </summary>
	public long getChildPid()
	{
		return c_getChildPid(m_uvpn);
	}
}
