/*
 * Names whether a tape exists as 0 unknown, 1 absent, 2 present.
 */
namespace ImporterWrapper
{
    public enum tapeInfo
    {
        tapeInfoUnknown = 0,
        tapeInfoNotExist = 1,
        tapeInfoExist = 2,
    }
}
