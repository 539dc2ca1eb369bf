/*
 * Names disc update event codes: the first twelve count up from 0 to 11, and later members are set
 * explicitly, leaving gaps.
 */
namespace ImporterWrapper
{
    public enum discEventCode
    {
        DiscUpdateUnknown,
        DiscUpdateGetListStart,
        DiscUpdateGetListProgress,
        DiscUpdateGetListError,
        DiscUpdateGetListFinish,
        DiscUpdateGetListComplete,
        DiscUpdateCopyStart,
        DiscUpdateCopyProgress,
        DiscUpdateCopyError,
        DiscUpdateCopyFinish,
        DiscUpdateUIGetContent,
        DiscUpdateUICopyStart,
        /// <summary>
        /// Declared before 12 and 13 yet valued 14, so no value repeats.
        /// </summary>
        DiscUpdate_UICopyCancel = 14,
        DiscUpdateUICopyProgress = 12,
        DiscUpdateUICopyComplete,
        DiscUpdateDiskFull = 18,
        DiscUpdateCreateThumb = 17,
        DiscUpdatePlayNext = 16,
        DiscUpdateImportNext = 15,
        /// <summary>
        /// Starts at 50, so the next two members become 51 and 52.
        /// </summary>
        DiscUpdatePowerCurrent = 50,
        DiscUpdatePowerProgram,
        DiscUpdatePowerResume,
        DiscUpdateCannotDelFile = 79
    }
}
