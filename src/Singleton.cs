/// <summary>
/// Lazily builds one shared T with new T(), rechecking null inside the lock so concurrent first
/// calls create just one.
/// </summary>
public abstract class Singleton<T> 
    where T : new()
{
    private static T instance;

    protected Singleton()
    {
    }

    private static object syncRoot = new object();

    public static T GetInstance()
    {
        if (instance == null)
        {
            lock(syncRoot)
            {
                if (instance == null)
                {
                    instance = new T();
                }
            }
        }
        return instance;
    }
}
