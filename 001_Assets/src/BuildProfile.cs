/// <summary>
/// Profile of the server a client talks to (UrlsConf.ServerProfile, written as its name).
/// </summary>
public enum BuildProfile
{
	dev,
	prod
}
