/// <summary>
/// Base of the Misc config proxies: a proxy keeps the config of type T in its static config and
/// answers questions about it. MiscHelper.Init hands each config read from the Misc table to the
/// proxy of its type.
/// </summary>
public abstract class MiscProxyT<T>
{
    public abstract void SetConfig(object obj);
}
