/*
 * Path tool that holds road mesh settings: width, a thickness limited to 0–0.5 in the inspector,
 * surface flattening, and top and underside materials with texture tiling.
 */
using UnityEngine;

namespace PathCreation.Examples
{
    public class RoadMeshCreator : PathSceneTool
    {
        [Header("Road settings")]
        public float roadWidth = .4f;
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
