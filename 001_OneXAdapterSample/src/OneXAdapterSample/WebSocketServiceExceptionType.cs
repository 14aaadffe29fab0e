namespace OneXAdapterSample
{
    /// <summary>
    /// What went wrong in the WebSocket client; WebSocketService reconnects on the stream and network kinds.
    /// </summary>
    public enum WebSocketServiceExceptionType
    {
        UnsupportedProtocol,
        SSLAuthenticationFailure,
        IncorrectURL,
        EndOfStreamException,
        NetworkFailure,
        ErrorReadingDataFromStream,
        ErrorWritingDataToStream,
        SpecificIOException10054,
        HandshakeNotComplete,
        InvalidHandshakeResponse,
        UnsupportedScheme,
        UnableToConnect
    }
}
