/*
 * Keeps one component of type T that survives scene loads. GetInstance first looks for an existing
 * T in the scene and otherwise creates a new GameObject carrying T. Awake registers the first copy
 * and runs its _Awake, and destroys any later copy.
 */
using UnityEngine;

public abstract class MonoSingleton<T> : MonoBehaviour
where T : MonoSingleton<T>
{
    private static T instance;

    protected MonoSingleton()
    {
    }

    private static object syncRoot = new object();

    public static T GetInstance()
    {
        if (null == instance)
        {
            lock(syncRoot)
            {
                instance = Object.FindObjectOfType( typeof (T) ) as T;
                if(instance == null)
                {
                    instance = new GameObject ("Mono Singleton Instance " + typeof(T).ToString (), typeof (T)).GetComponent<T>();
                }
            }
        }

        return instance;
    }
    
    void Awake()
    {
        DontDestroyOnLoad( gameObject );
        // Only the first copy registers itself and runs _Awake; a later copy is destroyed.
        if( null == instance )
        {
            instance = this as T;
            instance._Awake();
        }
        else if( instance != this )
        {
            DestroyObject( gameObject );
        }
    }

    /// <summary>
    /// Runs once, only on the copy that becomes the instance.
    /// </summary>
    public abstract void _Awake();
}
