/// <summary>
/// Pairs a ranked entry's serial number with its display name.
/// </summary>
public struct RankDigest
{
	public int SN;
	public string Name;
	public RankDigest(int SN, string Name)
	{
		this.SN = SN;
		this.Name = Name;
	}
}
