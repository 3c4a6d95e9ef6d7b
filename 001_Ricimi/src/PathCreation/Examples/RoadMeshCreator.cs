/*
 * Path tool holding road mesh settings: width, thickness, surface flattening, top and underside
 * materials and texture tiling, with its own PathUpdated.
 */
using UnityEngine;

namespace PathCreation.Examples
{
    public class RoadMeshCreator : PathSceneTool
    {
        [Header("Road settings")]
        public float roadWidth = .4f;
        /// <summary>
        /// The inspector slider limits thickness to values from 0 through 0.5.
        /// </summary>
        [Range(0, .5f)]
        public float thickness = .15f;
        public bool flattenSurface;

        [Header("Material settings")]
        public Material roadMaterial;
        public Material undersideMaterial;
        public float textureTiling = 1;

        protected override void PathUpdated()
        {
        }
    }
}
