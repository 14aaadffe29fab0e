namespace OneXAdapterSample
{
    /// <summary>
    /// Verb of a REST request; RESTRequest sends the member name as the method.
    /// </summary>
    public enum HTTPMethod
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
