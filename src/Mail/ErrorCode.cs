namespace Mail
{
    /// <summary>
    /// Result of a mail request (Proto.Mail.error).
    /// </summary>
    public enum ErrorCode
    {
        [EditorEnum("成功")]
        OK = 0,
        [EditorEnum("邮件不存在")]
        MailNotExists = 1,
        [EditorEnum("附件已领取")]
        AttachTaken = 2,
        [EditorEnum("背包已满")]
        BagFull = 3,
        [EditorEnum("邮件已过期")]
        Expired = 4,
    }

    /// <summary>
    /// The text shown for a mail result code.
    /// </summary>
    static class ErrorCodeToString
    {
        public static string Execute(ErrorCode code)
        {
            var describe = EnumDescribe<ErrorCode>.Get(code);
            if (describe == null)
            {
                return global::ErrorCodes.GetText((int)code);
            }
            return describe.Name;
        }
    }
}
