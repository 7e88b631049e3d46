namespace Network
{
    /// <summary>
    /// The result codes the server sends that the client also raises itself. They are the client's
    /// own codes (ErrorCodes, numbered when that table loads), so GameMessgeUI shows them with
    /// their ErrorCodes text.
    /// </summary>
    static class ErrorCodes
    {
        public static int AMOUNT_IS_NOT_ENOUGH { get { return global::ErrorCodes.AMOUNT_IS_NOT_ENOUGH; } }
    }
}
