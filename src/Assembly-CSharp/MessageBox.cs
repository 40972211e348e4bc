/*
 * Thread-safe string key/value store: SetMessage overwrites any existing value for a key, and
 * GetMessage returns null when the key is absent.
 */
using System.Collections.Concurrent;

/// <summary>
/// 网络线程和主线程之间传递消息的信箱
/// </summary>
public class MessageBox
{
    public ConcurrentDictionary<string, string> messagebox = new ConcurrentDictionary<string, string>();
    public string GetMessage(string key)
    {
        string value;
        messagebox.TryGetValue(key, out value);
        return value;
    }
    public void SetMessage(string key, string value)
    {
        messagebox[key] = value;
    }
}
