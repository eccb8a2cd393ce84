/*
 * Which bundles SimpleBundleManager.DownloadBundles fetches: only the required ones, or all of them.
 */
public enum BundleDownloadType
{
	Required,
	All
}
