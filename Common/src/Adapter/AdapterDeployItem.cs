namespace Common
{
    /// <summary>
    /// A converter configuration to deploy; IsSendZwj when it goes to the middle machine itself,
    /// which a running channel of the device forbids.
    /// </summary>
    public class AdapterDeployItem
    {
        public bool IsSendZwj { get; set; }
    }
}
