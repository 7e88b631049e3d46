/// <summary>
/// One row of the quiz question table (res/resource/Question.txt).
/// </summary>
public class QuestionReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("题目,300")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
}
