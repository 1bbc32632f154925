/*
 * Empty serializable type whose Unity save and load callbacks both do nothing.
 */
using UnityEngine;

namespace SelviNia.Utilities
{
    [System.Serializable]
    public sealed class Comment: ISerializationCallbackReceiver
    {
        // Serialization Helpers //
        public void OnAfterDeserialize() { }
        public void OnBeforeSerialize() { }
    }
}
