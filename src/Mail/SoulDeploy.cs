public partial class SoulDeploy
{
    /// <summary>Deploy positions of a soul; DeployMax is the count MainPlayer keeps.</summary>
    public enum DeployType
    {
        EnumSoulDeployPos_DeployMax = (int)SoulDeployPos.EnumSoulDeployPos_DeployMax,
    }
}
