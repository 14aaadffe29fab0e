namespace OneXAdapterSample
{
    /// <summary>
    /// Frame opcode (RFC 6455 section 5.2): the low four bits of the first header byte.
    /// </summary>
    public enum Opcode : byte
    {
        CONT = 0x0,
        TEXT = 0x1
    }
}
