namespace Common.Nda.Curve
{
    /// <summary>
    /// What a curve axis of a data file's values is drawn from; the export names each DBC/SMBus
    /// value of a record by the axis it comes from (NdcFile.GetAllDbc).
    /// </summary>
    public enum AxisType
    {
        /// <summary>
        /// A signal of a DBC definition, decoded from the CAN bus.
        /// </summary>
        Dbc = 1,
        /// <summary>
        /// A command value of the SMBus definition.
        /// </summary>
        Smbus = 2,
    }
}
