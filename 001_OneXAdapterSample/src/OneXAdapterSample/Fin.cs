namespace OneXAdapterSample
{
    /// <summary>
    /// FIN bit of a frame: FINAL ends a message, MORE says fragments follow.
    /// </summary>
    public enum Fin : byte
    {
        MORE = 0x0,
        FINAL = 0x1
    }
}
