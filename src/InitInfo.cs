using System;

namespace ImporterWrapper
{
    /// <summary>
    /// 初期化時に与える情報。
    /// </summary>
    public struct InitInfo
    {
        /// <summary>
        /// 読み込み元のドライブ。
        /// </summary>
        public String sourceDrive;

        /// <summary>
        /// 書き込み先のパス。
        /// </summary>
        public String destDir;

        /// <summary>
        /// Being struct fields, these flags default to false when left unset, and the strings
        /// default to null.
        /// </summary>
        public bool removeImportedContents;

        public bool leaveContentsWhenCancel;

        /// <summary>
        /// 重複チェックの有無。
        /// </summary>
        public bool notduplicates;
    }
}
