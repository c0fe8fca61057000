/*
 * Values an SFBEventArgs can carry: Waiting, plus one value per device or file operation.
 */
namespace TorvaVo
{
    public enum SFBState
    {
        /// <summary>
        /// Listed first, so it is 0 and the default for any uninitialised SFBState.
        /// </summary>
        Waiting,
        GetDeviceInfo,
        GetFileStructure,
        GetStorageInfo,
        DeleteFile,
        DeleteDirectory,
        Reformat,
        Rename,
        RemoveInvalidFiles,
        SendFilesTo,
        PullFilesFrom,
        FastFilePull,
    }
}
