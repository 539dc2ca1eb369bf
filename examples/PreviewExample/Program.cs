/*
 * Hosts a 320 x 240 preview control in a WPF window and, once the window has loaded, gives the
 * control a player, a volume listener and a message callback, each of which writes what it
 * receives to the console. Setup waits for the window's Loaded event, and the three setters run
 * before SetWindowToHandler.
 */
namespace PreviewExample
{
    using System;
    using System.Windows;
    using ImporterWrapper;

    /// <summary>
    /// Shows a 320 x 240 preview window and writes what reaches the player and the callbacks.
    /// Runs on Windows only.
    /// </summary>
    public static class Program
    {
        private const int WM_SIZE = 0x0005;

        /// <summary>
        /// WPF requires its UI thread to be a single-threaded apartment, so Main must keep this
        /// attribute.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            CPreviewHwndHost host = new CPreviewHwndHost(0, 0, 320, 240);
            Window window = new Window { Title = "PreviewExample", Content = host };
            window.Loaded += (sender, e) =>
            {
                host.SetManagedClass(new ConsolePlayer());
                host.SetVolumnCallback(new ConsoleVolume());
                host.SetCallback(OnMessage);
                host.SetWindowToHandler();
            };
            new Application().Run(window);
        }

        /// <summary>
        /// Messages other than WM_SIZE are ignored.
        /// </summary>
        private static void OnMessage(int msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg == WM_SIZE)
            {
                long size = lParam.ToInt64();
                // WM_SIZE packs the width into the low 16 bits of lParam and the height into the
                // next 16, so an lParam of 0x00F00140 prints "WM_SIZE 320 x 240".
                Console.WriteLine("WM_SIZE {0} x {1}", size & 0xFFFF, (size >> 16) & 0xFFFF);
            }
        }

        private class ConsolePlayer : IPlayControl
        {
            public unsafe bool InitPlay(HWND__* hwnd, HWND__* hParentWnd)
            {
                Console.WriteLine("InitPlay window {0}, parent {1}", (IntPtr) hwnd, (IntPtr) hParentWnd);
                return true;
            }

            public void SetPreviewRect(int left, int top, int right, int bottom)
            {
                Console.WriteLine("SetPreviewRect {0}, {1}, {2}, {3}", left, top, right, bottom);
            }
        }

        private class ConsoleVolume : IVolumeCallback
        {
            public void OnNotifyVolumeStatus(bool IsMute)
            {
                Console.WriteLine("Muted: {0}", IsMute);
            }

            public void OnNotifyVolumeChange(int volume)
            {
                Console.WriteLine("Volume: {0}", volume);
            }
        }
    }
}
