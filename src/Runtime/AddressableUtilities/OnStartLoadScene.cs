/*
 * Once the scene starts, this waits for Unity to finish unloading unused assets and forces a
 * generation-1 garbage collection. It then waits one more frame and asks SceneLoader to load the
 * serialized addressable scene.
 */
using System.Collections;
using SelviNia.Utilities;
using UnityEngine;

namespace SelviNia.AddressableUtilities
{
    public class OnStartLoadScene : MonoBehaviour
    {
        [SerializeField] private SceneLoader.Scene nextScene = SceneLoader.Scene.GameScene;
        private void Start()
        {
            StartCoroutine(CleanUpRoutine());
        }

        private IEnumerator CleanUpRoutine()
        {
            AsyncOperation asyncOperation = Resources.UnloadUnusedAssets();
            // Polls each frame until the unload finishes, so the collection runs after it.
            while (!asyncOperation.isDone)
            {
                yield return null;
            }

            System.GC.Collect(1, System.GCCollectionMode.Forced);
            yield return null;
            SceneLoader.LoadAddressableSceneStatic(nextScene, null);
        }
    }
}
