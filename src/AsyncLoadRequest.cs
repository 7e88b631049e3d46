/// <summary>
/// The handle of one XYSingleAssetLoader.AsyncLoad: isDone once the bundle is read (or failed),
/// then asset is its main asset (null on failure) and text the text of a text asset.
/// </summary>
public class AsyncLoadRequest
{
    public delegate void AsyncLoadCallBack(object context, UnityEngine.Object res);

    readonly AsyncLoadCallBack callback_;
    readonly object context_;

    public AsyncLoadRequest(string path, AsyncLoadCallBack callback, object context)
    {
        this.path = path;
        callback_ = callback;
        context_ = context;
    }

    public string path { get; private set; }
    public bool isDone { get; private set; }
    public UnityEngine.Object asset { get; private set; }
    public string text { get; private set; }

    /// <summary>
    /// Ends the request and calls the callback with the context and the asset (null when the load
    /// failed).
    /// </summary>
    public void Finish(UnityEngine.Object res, string resText)
    {
        asset = res;
        text = resText;
        isDone = true;
        if (callback_ != null)
            callback_(context_, res);
    }
}
