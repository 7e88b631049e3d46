using System;
using UnityEngine;

namespace G9ZModel
{
    /// <summary>
    /// Model config of a role appearance (apprid), an asset of its own bundle: the bone prefab, the
    /// animation clips, the equipment configs worn by default (BaseLook), scale and the height of
    /// the name title (0: taken from the collider).
    /// </summary>
    public class Role : ScriptableObject
    {
        public int ApprId;
        public string Bone;
        public AnimationConfig[] Animations = new AnimationConfig[0];
        public string[] BaseLook = new string[0];
        public Vector3 Scale = Vector3.one;
        public float TitleHeight;
    }

    /// <summary>
    /// An animation of a role: its name in the Animation component and the clip asset.
    /// </summary>
    [Serializable]
    public class AnimationConfig
    {
        public string Name;
        public string ClipPath;
    }
}
