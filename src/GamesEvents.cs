namespace Games.Events
{
    /// <summary>
    /// The player's events under the name the activity icons subscribe to.
    /// </summary>
    public static class MainPlayer
    {
        /// <summary>
        /// (activity id, count) whenever the server updates an activity's enter count.
        /// </summary>
        public static event System.Action<int, int> OnEvent_ActiveEnterCount
        {
            add { global::MainPlayer.OnEvent_ActiveEnterCount += value; }
            remove { global::MainPlayer.OnEvent_ActiveEnterCount -= value; }
        }
    }
}
