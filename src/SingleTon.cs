/// <summary>
/// Creates one shared T per type argument, on the first call to GetInstance.
/// </summary>
public class SingleTon<T> where T : class, new()
{
    static T instance;
    public static T GetInstance()
    {
        if (instance == null)
            instance = new T();
        return instance;
    }
}
