/*
 * Edit-mode path tool that holds a prefab, a parent holder and a spacing, and responds to path
 * changes through PathUpdated.
 */
using UnityEngine;

namespace PathCreation.Examples
{
    [ExecuteInEditMode]
    public class PathPlacer : PathSceneTool
    {
        public GameObject prefab;
        public GameObject holder;
        public float spacing = 3;

        protected override void PathUpdated()
        {
        }
    }
}
