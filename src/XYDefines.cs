/// <summary>
/// Engine-side constants.
/// </summary>
public static class XYDefines
{
    /// <summary>
    /// Camera depths: the scene camera draws first, every window camera (GameUIDefine depth) above it.
    /// </summary>
    public static class CameraDepth
    {
        public const float Main = -1f;
    }
}
