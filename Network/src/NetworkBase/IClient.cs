namespace Network
{
    /// <summary>
    /// A client of a BTS server (Client for the BTS server, Client9 for a 9-series server), as the
    /// GUID file download keeps the client it was started for.
    /// </summary>
    public interface IClient
    {
    }
}
