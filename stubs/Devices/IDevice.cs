namespace Devices
{
    /// <summary>
    /// A stand-in device: starts listening, then is told things line by line (standard input).
    /// </summary>
    public interface IDevice
    {
        void Start();

        void Tell(string[] words);
    }
}
