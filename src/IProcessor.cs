namespace daltavik.client.DVDCreater
{
    /// <summary>
    /// Stage of the disc build that reports progress as a value out of its own total and can be
    /// asked to stop.
    /// </summary>
    public interface IProcessor
    {
        /// <summary>
        /// 此次进度取值的名称
        /// </summary>
        string GetProcessorName();

        /// <summary>
        /// 当前进度取值
        /// </summary>
        int GetCurrentValue();

        /// <summary>
        /// 当前过程的使用[GetProcessorname获取]的最大值
        /// </summary>
        int GetTotal();

        /// <summary>
        /// End or stop the process
        /// </summary>
        void Stop();
    }
}
