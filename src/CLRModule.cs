/*
 * Embeds a Win32 "static" child window in a WPF layout as the surface for a preview player, and
 * wires it to the player and to volume notifications. SetManagedClass supplies the IPlayControl.
 * SetWindowToHandler then hands it the child and parent window handles, so it must run after WPF
 * has called BuildWindowCore. Layout changes reach the player through OnWindowPositionChanged and
 * SetPreviewRect. WndProc turns CVolumeControl's volume messages into IVolumeCallback calls. Two
 * types for disc import progress and its status codes are declared alongside.
 */
namespace ImporterWrapper
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;

    public class CPreviewHwndHost : HwndHost, IKeyboardInputSink
    {
        private IPlayControl m_pEditor;
        private IntPtr m_hWnd;
        private IntPtr m_hWndParent;
        private CallbackFunc m_pCallbackFunc;
        private int m_width;
        private int m_height;
        private int m_topLeftX;
        private int m_topLeftY;
        /// <summary>
        /// Last bounding box from OnWindowPositionChanged, kept so a rectangle that arrives before
        /// the player is set can still be applied later by SetWindowToHandler.
        /// </summary>
        private double left;
        private double right;
        private double top;
        private double bottom;
        private bool isIlink;
        private bool isDVD;
        private IKeyboardInputSite site;
        public CVolumeControl pVolumeControl;
        public IVolumeCallback m_callback;

        /// <summary>
        /// The position and size are used only when BuildWindowCore creates the child window. If
        /// creating the volume control throws, the host is disposed and the exception rethrown, so
        /// the caller never gets a half-built object.
        /// </summary>
        public CPreviewHwndHost(int topLeftX, int topLeftY, int width, int height)
        {
            this.m_callback = null;
            this.m_pEditor = null;
            this.m_hWnd = IntPtr.Zero;
            this.m_hWndParent = IntPtr.Zero;
            this.m_pCallbackFunc = null;
            this.m_width = width;
            this.m_height = height;
            this.m_topLeftX = topLeftX;
            this.m_topLeftY = topLeftY;
            this.isIlink = false;
            this.isDVD = false;
            try
            {
                this.pVolumeControl = new CVolumeControl();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Builds a zero-sized window at the origin with no volume control, so SetWindowToHandler
        /// skips volume setup; real bounds come later from layout.
        /// </summary>
        public CPreviewHwndHost()
        {
            this.m_pEditor = null;
            this.m_hWnd = IntPtr.Zero;
            this.m_hWndParent = IntPtr.Zero;
            this.m_pCallbackFunc = null;
            this.m_width = 0;
            this.m_height = 0;
            this.m_topLeftX = 0;
            this.m_topLeftY = 0;
            this.isIlink = false;
            this.isDVD = false;
            this.pVolumeControl = null;
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            this.m_hWndParent = hwndParent.Handle;
            // WS_CHILD ties the window to the WPF parent handle. WS_CLIPCHILDREN keeps this
            // window's painting out of the areas covered by its own child windows.
            this.m_hWnd = CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN,
                this.m_topLeftX, this.m_topLeftY, this.m_width, this.m_height,
                this.m_hWndParent, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            return new HandleRef(this, this.m_hWnd);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            DestroyWindow(hwnd.Handle);
        }

        /// <summary>
        /// Hands the volume changes that CVolumeControl posts to m_callback, and every message of
        /// the preview window to m_pCallbackFunc.
        /// </summary>
        protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // A nonzero wParam counts as status true, and lParam is narrowed to int as the level:
            // wParam 1 and lParam 75 give OnNotifyVolumeStatus(true), then
            // OnNotifyVolumeChange(75).
            if (msg == CVolumeControl.WM_VOLUMECHANGED && this.m_callback != null)
            {
                this.m_callback.OnNotifyVolumeStatus(wParam != IntPtr.Zero);
                this.m_callback.OnNotifyVolumeChange(lParam.ToInt32());
            }
            if (this.m_pCallbackFunc != null)
            {
                this.m_pCallbackFunc(msg, wParam, lParam);
            }
            // The base handler still runs after both callbacks, so forwarding never suppresses
            // default handling.
            return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
        }

        protected override void OnWindowPositionChanged(Rect rcBoundingBox)
        {
            base.OnWindowPositionChanged(rcBoundingBox);
            this.left = rcBoundingBox.Left;
            this.right = rcBoundingBox.Right;
            this.top = rcBoundingBox.Top;
            this.bottom = rcBoundingBox.Bottom;
            this.SetPreviewRect();
        }

        private void SetPreviewRect()
        {
            if (this.m_pEditor != null)
            {
                // The doubles are truncated toward zero and passed as corners, not width and
                // height: Left 10.7 and Right 300.9 become 10 and 300.
                this.m_pEditor.SetPreviewRect((int) this.left, (int) this.top, (int) this.right, (int) this.bottom);
            }
        }

        public void SetCallback(CallbackFunc callback)
        {
            this.m_pCallbackFunc = callback;
        }

        public void SetManagedClass(IPlayControl pEditor)
        {
            this.m_pEditor = pEditor;
        }

        /// <summary>
        /// U1 marshals the bool as one byte. The result is always true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetDVDFlags([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            this.isDVD = flag;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetIlinkFlag([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            this.isIlink = flag;
            return true;
        }

        public void SetVolumnCallback(IVolumeCallback callback)
        {
            this.m_callback = callback;
        }

        /// <summary>
        /// Does nothing until a player is set. m_hWnd stays zero until BuildWindowCore has run, so
        /// calling this too early passes a null window.
        /// </summary>
        public unsafe void SetWindowToHandler()
        {
            if (this.m_pEditor != null)
            {
                this.m_pEditor.InitPlay((HWND__*) this.m_hWnd, (HWND__*) this.m_hWndParent);
                // Re-applies any rectangle received before the player existed.
                this.SetPreviewRect();
                if (this.pVolumeControl != null)
                {
                    // UnInit before Init lets repeated calls rebind the volume control to the
                    // current window instead of stacking registrations.
                    this.pVolumeControl.UnInit();
                    this.pVolumeControl.Init(this.m_hWnd);
                }
            }
        }

        /// <summary>
        /// Stores the site WPF assigns through IKeyboardInputSink.
        /// </summary>
        public virtual IKeyboardInputSite KeyboardInputSite
        {
            get
            {
                return this.site;
            }
            set
            {
                this.site = value;
            }
        }

        /// <summary>
        /// Standard Win32 window style bits combined in BuildWindowCore.
        /// </summary>
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPCHILDREN = 0x02000000;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int exStyle, string className, string windowName, int style,
            int x, int y, int width, int height, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr param);

        [DllImport("user32.dll")]
        private static extern bool DestroyWindow(IntPtr hWnd);
    }

    /// <summary>
    /// Receives each message of the preview window (see CPreviewHwndHost.SetCallback).
    /// </summary>
    public delegate void CallbackFunc(int msg, IntPtr wParam, IntPtr lParam);

    public interface DiscEventObserverRef
    {
        /// <summary>
        /// Reports per-file progress during a disc import: the file and thumbnail names, which file
        /// of how many, per-file and overall progress, and the remaining time.
        /// </summary>
        void Update(discEventCode eventCode, string fileName, string ThumbName, int currentNo, int TotalNum, int progress, int totalProgress, int remainTime);
    }

    /// <summary>
    /// Values are explicit and not in declaration order, so casting a raw int picks the member by
    /// number: 0 is InsufficiencyDiskFreeSpace and 9 is OK.
    /// </summary>
    public enum ERRORTYPE
    {
        Percentage = 10,
        ExtractThumbnail = 11,
        OK = 9,
        InsufficiencyDiskFreeSpace = 0,
        NotExistDestinationPath = 1,
        Unknown = 2,
        FileAlreadyExist = 3,
        SourceFileIsNotExist = 4,
        DirNotExist = 5,
        copyCancel = 6,
        driveLost = 7,
        driveAdd = 8
    }
}
