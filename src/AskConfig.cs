/// <summary>
/// Holds one question record: the question text, a correct-answer number and up to five answer
/// strings, with FunId tagged by the type name AskFunType. Each static int below is a numbered case
/// whose KeyDefAttribute entries name fields of this struct with a label and a type name. Normal
/// (0) labels all seven data fields. QSet (1) relabels ask, correct, answer1 and answer2 as type,
/// question count, countdown and VIP question count.
/// </summary>
public struct AskConfig
{
    [FieldDefAttribute("功能", 120, "AskFunType", true, true)]
    public short FunId;
    [FieldDefAttribute("问题", 80, "string", false)]
    public string ask;
    [FieldDefAttribute("答案", 80, "int", false)]
    public int correct;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string answer1;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string answer2;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string answer3;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string answer4;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string answer5;

    [KeyDefAttribute("ask", "问题", "string")]
    [KeyDefAttribute("correct", "答案", "int")]
    [KeyDefAttribute("answer1", "回答一", "string")]
    [KeyDefAttribute("answer2", "回答二", "string")]
    [KeyDefAttribute("answer3", "回答三", "string")]
    [KeyDefAttribute("answer4", "回答四", "string")]
    [KeyDefAttribute("answer5", "回答五", "string")]
    static public int Normal = 0;

    [KeyDefAttribute("ask", "类型", "string")]
    [KeyDefAttribute("correct", "答题个数", "string")]
    [KeyDefAttribute("answer1", "倒计时", "string")]
    [KeyDefAttribute("answer2", "VIP答题个数", "string")]
    static public int QSet = 1;
}
