using System;
using UnityEngine;

namespace G9ZModel
{
    /// <summary>
    /// Model config of one model part: the skinned-mesh bone prefab, the mesh, its textures and the
    /// effects bound to it (a weapon's Effects are indexed by quality).
    /// </summary>
    public class Model : ScriptableObject
    {
        public string SkinnedMeshBonePath;
        public string MeshPath;
        public TextureConfig[] Textures = new TextureConfig[0];
        public EffectConfig[] Effects = new EffectConfig[0];
    }

    [Serializable]
    public class TextureConfig
    {
        public string TexturePath;
    }

    /// <summary>
    /// An effect prefab bound to a bone of the model, with its local placement; Active effects are
    /// shown from the start.
    /// </summary>
    [Serializable]
    public class EffectConfig
    {
        public string EffectAssetPath;
        public bool Active;
        public string BindBone;
        public Vector3 Position;
        public Vector3 Rotation;
        public Vector3 Scale = Vector3.one;
    }
}
