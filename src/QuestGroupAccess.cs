/// <summary>
/// Editor enumeration with one value, All (0), labelled everyone.
/// </summary>
public class QuestGroupAccess
{
    [EditorEnumAttribute("所有人")]
    public const int All = (0);
}
