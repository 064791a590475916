/// <summary>
/// Plain lazily created instance for classes that hold no engine state (GameProgressData). The
/// first read of Instance creates it; it lives for the whole run.
/// </summary>
public class Singleton<T> where T : class, new()
{
	private static T sInstance;

	public static T Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new T();
			}
			return sInstance;
		}
	}
}
