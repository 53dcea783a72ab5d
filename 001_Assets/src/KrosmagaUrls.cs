/// <summary>
/// The addresses of UrlsConf that GameSingleton.GetUrl hands out.
/// </summary>
public enum KrosmagaUrls
{
	HaapiUrl,
	BundlesUrl,
	PelnerixShopUrl,
	ShopArticleUrl,
	GCSUrl,
	ManageAccountUrl,
	CreateAccountUrl,
	LostPasswordUrl,
	DownloadKrosmagaUrl
}
