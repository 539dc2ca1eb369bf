using System.Runtime.InteropServices;

namespace ImporterWrapper
{
    /// <summary>
    /// Receives analog capture events: completion, timer ticks, scheduling, disk full, failure
    /// codes, copy-protection changes and tuner release. The copy-protect flag is marshalled as a
    /// one-byte value, so the caller must pass it as a single byte.
    /// </summary>
    public interface IAnalogCallbackRef
    {
        /// <summary>
        /// 取り込みが完了した場合に通知する。
        /// </summary>
        void CapturingCompleted();

        /// <summary>
        /// 現在の「タイマーが示す時刻」を通知する。
        /// </summary>
        /// <param name="tickTime">現在の「タイマーの示す時刻」</param>
        void WritingTickTime(uint tickTime);

        /// <summary>
        /// アナログ取り込みの予約を通知する。
        /// </summary>
        void NotifyAnalogCapturingScheduled();

        /// <summary>
        /// MceUI.exeプロセスが存在することを通知する。
        /// </summary>
        void NotifyAnalogCapturingExistMceUIExe();

        /// <summary>
        /// ディスクに空きがないことを通知する。
        /// </summary>
        void NotifyAnalogCapturingDiskIsFull();

        /// <summary>
        /// 終了をmethodで指定される方法で通知する。
        /// </summary>
        /// <param name="method">挙動</param>
        void NotifyStopProgram(stopProgram method);

        /// <summary>
        /// 「失敗で終了しました」と通知する。
        /// </summary>
        /// <param name="errorcode">エラー値</param>
        void NotifyCapturingFailed(int errorcode);

        /// <summary>
        /// 「コピー禁止が変わった」と通知する。
        /// </summary>
        /// <param name="bChange">変わったかどうか</param>
        void NotifyCopyProtectChanged([MarshalAs(UnmanagedType.U1)] bool bChange);

        /// <summary>
        /// 「TVチューナーが解放された」と通知する。
        /// </summary>
        void NotifyTunerReleased();
    }
}
