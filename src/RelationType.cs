/// <summary>
/// Relation kind sent with add/remove relation requests; the bits of Proto.Relation.RelationSip.
/// </summary>
public static class RelationType
{
	public const int RELATION_FRIEND = 1;
	public const int RELATION_BLACK = 2;
}
