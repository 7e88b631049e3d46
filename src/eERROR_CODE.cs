/// <summary>
/// Server result codes the client makes itself: a quiz answer that came too late
/// (Quest.QuestionInfo.CreateWithTimeout).
/// </summary>
public enum eERROR_CODE : short
{
	E_RET_QUESTION_ANWSER_TIMEOUT = 1,
}
