namespace OneXAdapterSample
{
    /// <summary>
    /// State of a call as reported by GetCallStatusEvent and kept in CallNotificationData.
    /// </summary>
    public enum CallNotificationStatus
    {
        Ringing,
        Connected,
        HangUp,
        Hold,
        OnHold,
        Failed,
        Incoming,
        Alerting
    }
}
