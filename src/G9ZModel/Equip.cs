using System;
using UnityEngine;

namespace G9ZModel
{
    /// <summary>
    /// Model config of an equipment look (ItemReference.Resource, Role.BaseLook): the model parts it
    /// puts on the role.
    /// </summary>
    public class Equip : ScriptableObject
    {
        public ModelConfig[] Models = new ModelConfig[0];

        /// <summary>
        /// One model part: the body part it fills, its Model config asset and the weapon hand
        /// (Mask 1 right, 2 left).
        /// </summary>
        [Serializable]
        public class ModelConfig
        {
            public int Part;
            public string ModelPath;
            public int Mask;
        }
    }
}
