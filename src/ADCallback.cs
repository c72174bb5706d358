/// <summary>
/// Declares four video event notifications, each passing one integer argument.
/// </summary>
public interface ADCallback
{
	void onVideoComplete (int i);
	void onVideoFailed (int i);
	void onVideoClose (int i);
	void onVideoShow (int i);
}
