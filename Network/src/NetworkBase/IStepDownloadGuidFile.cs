namespace Common
{
    /// <summary>
    /// The parent of a GUID file download of a list of files (DownloadStepGuidFileManager): told
    /// while the download goes on and when it is over.
    /// </summary>
    public interface IStepDownloadGuidFile
    {
        void DownloadHeartBeat();

        void DownloadGuidFinish();
    }

    /// <summary>
    /// The parent of a GUID file download of a step program: shown the step program again once its
    /// files are in.
    /// </summary>
    public interface IStepDownloadStepGuidFile
    {
        void RefreshDisplayStep(Step step);
    }
}
