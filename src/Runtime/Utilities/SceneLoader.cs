/*
 * Loads an Addressables scene whose key is the name of a Scene value, and calls the given callback
 * once that load operation completes.
 */
using System;
using UnityEngine.AddressableAssets;

namespace SelviNia.Utilities
{
    public static class SceneLoader
    {
        public enum Scene
        {
            GameScene
        }

        public static void LoadAddressableSceneStatic(Scene scene, Action onSceneLoaded)
        {
            // The key is the enum name, so Scene.GameScene loads "GameScene". A null callback is
            // skipped by the null-conditional call.
            Addressables.LoadSceneAsync(scene.ToString()).Completed += _ => onSceneLoaded?.Invoke();
        }
    }
}
