/*
 * Exception that carries a WebSocketServiceExceptionType; the kind is fixed at construction, and
 * the second constructor also keeps the underlying exception as InnerException.
 */
using System;

namespace OneXAdapterSample
{
    /// <summary>
    /// Error of the WebSocket client, with its kind.
    /// </summary>
    public class WebSocketServiceException : Exception
    {
        public WebSocketServiceException(string message, WebSocketServiceExceptionType type)
            : base(message)
        {
            Type = type;
        }

        public WebSocketServiceException(string message, Exception innerException, WebSocketServiceExceptionType type)
            : base(message, innerException)
        {
            Type = type;
        }

        public WebSocketServiceExceptionType Type { get; private set; }
    }
}
