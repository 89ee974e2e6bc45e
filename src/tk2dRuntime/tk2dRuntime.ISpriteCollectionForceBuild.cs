using UnityEngine;

namespace tk2dRuntime
{
    /// <summary>
    /// Implemented by a gameObject if it needs forcebuilding before the sprite collection
    /// </summary>
    public interface ISpriteCollectionForceBuild
    {
        /// <summary>
        /// Returns true when this object depends on the given collection.
        /// </summary>
        bool UsesSpriteCollection( tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();
    }
}
