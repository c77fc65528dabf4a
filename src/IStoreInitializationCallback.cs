/// <summary>
/// One notification with no parameters, so implementers get no result or failure reason.
/// </summary>
public interface IStoreInitializationCallback
{
	void OnStoreInitialized();
}
