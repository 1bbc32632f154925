// Stand-in for Unity and its Addressables package, with only what the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the whole routine at once and ignores what it yields, whereas Unity advances a
            // coroutine step by step across frames.
            while (routine.MoveNext()) { }
        }
    }

    public class ScriptableObject { }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    public class SerializeField : Attribute { }

    public record struct Color(float r, float g, float b, float a);

    public class Material { }

    public class MaterialPropertyBlock
    {
        public Dictionary<string, Color> colors = new();
        public void SetColor(string name, Color color) => colors[name] = color;
    }

    public class MeshRenderer
    {
        public Material[] sharedMaterials = { new Material() };
        public Dictionary<string, Color> colors = new();
        public void SetPropertyBlock(MaterialPropertyBlock block) => colors = new(block.colors);
    }

    public class AsyncOperation
    {
        public bool isDone = true;
    }

    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }
}

namespace UnityEngine.Serialization
{
    public class FormerlySerializedAs : Attribute
    {
        public FormerlySerializedAs(string oldName) { }
    }
}

namespace UnityEngine.AddressableAssets
{
    public class AsyncOperationHandle
    {
        public event Action<AsyncOperationHandle> Completed { add => value(this); remove { } }
    }

    public static class Addressables
    {
        public static AsyncOperationHandle LoadSceneAsync(object key)
        {
            Console.WriteLine($"Loaded scene: {key}");
            return new AsyncOperationHandle();
        }
    }
}
