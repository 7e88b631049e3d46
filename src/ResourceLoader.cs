/// <summary>
/// Holds the queued loaders of UI resources (CmdUILoader, run through XYCoroutineEngine's command
/// queue).
/// </summary>
public partial class ResourceLoader
{
}
