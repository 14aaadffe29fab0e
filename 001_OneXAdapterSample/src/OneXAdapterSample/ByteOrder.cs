namespace OneXAdapterSample
{
    /// <summary>
    /// Byte order of a number in a WebSocket frame.
    /// </summary>
    public enum ByteOrder
    {
        BIG
    }
}
