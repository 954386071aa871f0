using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A 9-series step program and the test that runs it: names, creator, battery, start step and
    /// the steps' bytes.
    /// </summary>
    public class Step9
    {
        /// <summary>
        /// 测试名称
        /// </summary>
        public string TestName { get; set; } = string.Empty;

        /// <summary>
        /// 工步文件名
        /// </summary>
        public string StepName { get; set; } = string.Empty;

        /// <summary>
        /// 制作人
        /// </summary>
        public string Creator { get; set; } = string.Empty;

        /// <summary>
        /// 电池编号
        /// </summary>
        public string SN { get; set; } = string.Empty;

        /// <summary>
        /// 电池类型
        /// </summary>
        public string BatteryStyle { get; set; } = string.Empty;

        /// <summary>
        /// 起始工步号 (1 = the first step)
        /// </summary>
        public uint StartStepID { get; set; } = 1;

        /// <summary>
        /// Each step's bytes, in step order.
        /// </summary>
        public List<byte[]> ListStep { get; set; } = new List<byte[]>();

        /// <summary>
        /// The program as an njob file: the test information as the start packet carries it (the
        /// test name as step name, the step file name as file name) and the steps.
        /// </summary>
        public BTS9.NjobFile ChangeToNjob()
        {
            BTS9.NjobFile file = new BTS9.NjobFile();
            file.TestInfoo.StartStepID = StartStepID;
            file.TestInfoo.StepName = TestName;
            file.TestInfoo.StepFileName = StepName;
            file.TestInfoo.Creator = Creator;
            file.TestInfoo.Sn = SN;
            file.TestInfoo.BatteryType = BatteryStyle;
            file.StepInfoo.StartStepID = StartStepID;
            file.StepInfoo.ListStep.AddRange(ListStep);
            return file;
        }
    }
}
