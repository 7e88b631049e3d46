public partial class ResourceLoader
{
    /// <summary>
    /// Queued window open (WindowControl.ShowWindowWithCheckCoExistDelay): builds or shows the
    /// window and applies the co-existence rules when the queue reaches it.
    /// </summary>
    public class CmdUILoader : XYCoroutineEngine.IQueueCmd
    {
        public readonly int WindowId_;
        private readonly bool fullscreen_;
        private readonly bool candestroy_;
        private readonly bool canclose_;

        public CmdUILoader(int wind, bool fullscreen, bool candestroy, bool canclose)
        {
            WindowId_ = wind;
            fullscreen_ = fullscreen;
            candestroy_ = candestroy;
            canclose_ = canclose;
        }

        public void Execute()
        {
            WindowControl.ShowWindowWithCheckCoExist(WindowId_, fullscreen_, candestroy_, canclose_);
        }
    }
}
