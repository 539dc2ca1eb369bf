using System;

namespace ImporterWrapper
{
    /// <summary>
    /// Receives disc device state codes and the current play site as text.
    /// </summary>
    public interface ILinkCallbackRef
    {
        /// <summary>
        /// デバイス状態が変化した。
        /// </summary>
        /// <param name="devicestate">デバイス状態コード</param>
        void DeviceStateChanged(int devicestate);

        /// <summary>
        /// プレイ先が変化した。
        /// </summary>
        /// <param name="playsite">プレイ先</param>
        void PlaySiteChanged(String playsite);
    }
}
