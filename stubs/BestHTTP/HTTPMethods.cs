// Replacement for the BestHTTP plug-in, written for this project (not the plug-in's code):
// the request methods, and the callback a finished request runs.
namespace BestHTTP
{
    public enum HTTPMethods
    {
        Get,
        Head,
        Post,
        Put,
        Delete,
        Patch,
    }

    /// <summary>Runs once the request has ended; response is null when no answer arrived.</summary>
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);
}
