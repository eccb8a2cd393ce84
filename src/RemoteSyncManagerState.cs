/*
 * State of RemoteSyncManager: idle, fetching the remote data, or holding a downloaded bundle ready to load.
 */
public enum RemoteSyncManagerState
{
	Idle,
	Downloading,
	Ready
}
