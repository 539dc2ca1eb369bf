/*
 * Names eight kinds of update information as int codes 0 through 7.
 */
namespace ImporterWrapper
{
    public enum UPDATEINFOTYPE : int
    {
        ContentsDelete = 0,
        ContentsUpdate = 1,
        GetListError = 2,
        GetListFinish = 3,
        CopyProgress = 4,
        CopyError = 5,
        CopyFinish = 6,
        FreeSpaceError = 7
    }
}
