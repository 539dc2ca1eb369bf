namespace ImporterWrapper
{
    using System;
    using System.Runtime.InteropServices;
    using NAudio.CoreAudioApi;

    /// <summary>
    /// Watches the volume of the default playback device and posts each change to a window as
    /// WM_VOLUMECHANGED: wParam 1 when muted, else 0, and lParam the master volume in percent.
    /// </summary>
    public class CVolumeControl
    {
        /// <summary>
        /// WM_APP + 1.
        /// </summary>
        public const int WM_VOLUMECHANGED = 0x8000 + 1;

        // Kept so that its finalizer does not release the endpoint volume while it is watched.
        private MMDevice device;
        private IntPtr m_hWnd;

        public CVolumeControl()
        {
            using (MMDeviceEnumerator enumerator = new MMDeviceEnumerator())
            {
                this.device = enumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
            }
        }

        public void Init(IntPtr hWnd)
        {
            this.m_hWnd = hWnd;
            this.device.AudioEndpointVolume.OnVolumeNotification += this.OnVolumeNotification;
        }

        public void UnInit()
        {
            this.device.AudioEndpointVolume.OnVolumeNotification -= this.OnVolumeNotification;
        }

        private void OnVolumeNotification(AudioVolumeNotificationData data)
        {
            int volume = (int) Math.Round(data.MasterVolume * 100);
            PostMessage(this.m_hWnd, WM_VOLUMECHANGED, (IntPtr) (data.Muted ? 1 : 0), (IntPtr) volume);
        }

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
