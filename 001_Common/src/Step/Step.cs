namespace Common
{
    /// <summary>
    /// A step program (工步) and what the test that runs it records about it.
    /// </summary>
    public class Step
    {
        /// <summary>
        /// 起始工步号
        /// </summary>
        public ushort StartStepID { get; set; }

        /// <summary>
        /// 制作人
        /// </summary>
        public string Creator { get; set; } = string.Empty;

        /// <summary>
        /// 电池编号 (batch_no)
        /// </summary>
        public string SN { get; set; } = string.Empty;

        /// <summary>
        /// 电池质量, as stored (battery_mass)
        /// </summary>
        public string BatteryMass { get; set; } = string.Empty;

        /// <summary>
        /// 测试说明 (info)
        /// </summary>
        public string Remark { get; set; } = string.Empty;

        /// <summary>
        /// 工步文件名
        /// </summary>
        public string StepFileName { get; set; } = string.Empty;
    }
}
