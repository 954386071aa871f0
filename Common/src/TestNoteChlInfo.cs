/*
 * Holds descriptive text for one channel's test as five string properties, each a plain get/set
 * over a private field with no validation or logic.
 */
namespace Common
{
    public class TestNoteChlInfo
    {
        /// <summary>
        /// Every backing field starts as string.Empty, so a new instance returns empty text rather
        /// than null until a setter stores null.
        /// </summary>
        private string _sn = string.Empty;
        /// <summary>
        /// 电池编号
        /// </summary>
        public string SN { get { return _sn; } set { _sn = value; } }
        private string _formationName = string.Empty;
        /// <summary>
        /// 流程名
        /// </summary>
        public string FormationName { get { return _formationName; } set { _formationName = value; } }
        private string _stepName = string.Empty;
        /// <summary>
        ///工步名
        /// </summary>
        public string StepName { get { return _stepName; } set { _stepName = value; } }
        private string _testGuid = string.Empty;
        /// <summary>
        /// 各个通道唯一的GUID。
        /// </summary>
        public string TestGuid { get { return _testGuid; } set { _testGuid = value; } }

        private string _remarkBlob = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        public string RemarkBlob { get { return _remarkBlob; } set { _remarkBlob = value; } }
    }
}
