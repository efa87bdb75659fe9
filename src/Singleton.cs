using UnityEngine;

/// <summary>
/// The one T, made on first use on a GameObject that scene loads keep.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject obj = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(obj);
                instance = obj.AddComponent<T>();
            }
            return instance;
        }
    }
}
