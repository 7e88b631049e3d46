/// <summary>
/// The quiz activity's row as the quiz config reads it: its free entries a day. It is taken
/// from the activity table's row (Global.activity_mgr).
/// </summary>
public class QuestionActConf
{
	public int FreeEnterCount;

	public static implicit operator QuestionActConf(ActivityReference ar)
	{
		if (ar == null)
			return null;
		QuestionActConf conf = new QuestionActConf();
		conf.FreeEnterCount = ar.FreeEnterCount;
		return conf;
	}
}
