namespace OneXAdapterSample
{
    /// <summary>
    /// A source of CSTA events (the WebSocket service).
    /// </summary>
    public interface ICSTAService
    {
    }
}
