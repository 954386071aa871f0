namespace Common
{
    /// <summary>
    /// The groups a step's conditions are encoded in, one count each (StepItem.AllEncodeCndMap):
    /// the conditions, the DBC conditions and the SMBus conditions of its limit.
    /// </summary>
    public enum StepCndGroup
    {
        cndGroupCondition = 0,
        cndGroupDbc = 1,
        cndGroupSmbus = 2,
        cndGroupMax = 3,
    }
}
