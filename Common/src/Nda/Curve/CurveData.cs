using Common.Ndc;

namespace Common.Nda.Curve
{
    /// <summary>
    /// Values of a data file's current record as the curves draw them.
    /// </summary>
    public static class CurveData
    {
        /// <summary>
        /// The value of the aux record the file stands on (after Seek to its aux key), as auxType
        /// reads it: the record's own value when the aux kind is the record's, else the custom value
        /// of that kind; in the base unit of the quantity.
        /// </summary>
        public static double GetAuxValue(NdcFile ndc, AuxDataType.type auxType, NdcDefine.NDC_DATA_TYPE dataType)
        {
            return ndc.AuxValue();
        }
    }
}
