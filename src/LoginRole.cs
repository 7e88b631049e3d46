/// <summary>
/// Client role, built from a role type, that also carries a save time.
/// </summary>
class LoginRole : ClientRole
{
    public uint saveTime { get; set; }

    public LoginRole(int roleType)
        : base(roleType)
    {

    }
}
