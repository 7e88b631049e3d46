using UnityEngine;

namespace G9ZModel.Action
{
    /// <summary>
    /// An action config asset (res/action/&lt;name&gt;.action), kept by ResourceManager under its
    /// path and returned by GetActionConfig.
    /// </summary>
    public class Action : ScriptableObject
    {
    }
}
