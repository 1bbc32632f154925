/*
 * Applies serialized shader colors to mesh renderers through one shared MaterialPropertyBlock,
 * created on Awake, and then raises onColorChanged. Coloring runs once; later Colorize calls do
 * nothing while changedMeshColor stays true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace SelviNia.Utilities
{
    public class ColorChanger : MonoBehaviour
    {
        public bool ChangedMeshColor => changedMeshColor;

        [SerializeField, FormerlySerializedAs("colorSettings")] private List<MeshColorSettings> meshColorSettings = new List<MeshColorSettings>();

        private MaterialPropertyBlock colorBlock;
        private bool changedMeshColor;

        public Action onColorChanged;

        private void Awake()
        {
            colorBlock = new MaterialPropertyBlock();
            Colorize();
        }

        public void Colorize()
        {
            // Nothing here resets the flag, so coloring is one-shot.
            if (!changedMeshColor)
            {
                //Will work for single and multimaterial x sub-mesh renderers
                for(int i = 0; i < meshColorSettings.Count; i++)
                {
                    if (meshColorSettings[i].meshRenderer != null)
                    {
                        // A renderer with two shared materials is visited twice, and the same
                        // block is applied each time.
                        for (int j = 0; j < meshColorSettings[i].meshRenderer.sharedMaterials.Length; j++)
                        {
                            ChangeMeshMaterialColor(meshColorSettings[i], j);
                        }
                    }
                }
                
                // Set even when the list is empty or every renderer is null, so the event still
                // fires once.
                changedMeshColor = true;

                onColorChanged?.Invoke();
            }
        }

        private void ChangeMeshMaterialColor(MeshColorSettings colorSettings, int materialIndex)
        {
            MeshRenderer meshRenderer = colorSettings.meshRenderer;
            Color colorToChangeTo = colorSettings.color;
            string shaderColorName = colorSettings.shaderColorName;

            colorBlock.SetColor(shaderColorName, colorToChangeTo);
            meshRenderer.SetPropertyBlock(colorBlock);
        }
        
        /// <summary>
        /// One entry per renderer, with the shader property name and the color written into its
        /// block.
        /// </summary>
        [Serializable]
        private struct MeshColorSettings
        {
            [SerializeField] public MeshRenderer meshRenderer;
            [SerializeField] public string shaderColorName;
            [SerializeField] public Color color;
        }
    }
}
