public partial class RoleObject
{
    /// <summary>
    /// A preview model of the role creation and selection screens: a scene role without a ride, so
    /// that it gets its action performer (show poses) and its bound (UIPlayerController picks it).
    /// </summary>
    public static RoleObject CreateGameObject(ClientRole cr)
    {
        return CreateGameObject(cr, -1, false);
    }
}
