/*
 * Runs in edit mode as well as play. Whenever PathUpdated runs, it empties the holder and refills
 * it with prefab copies placed at fixed distance steps along the path, each turned to the path's
 * rotation there.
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
            if (pathCreator == null || prefab == null || holder == null)
                return;

            // Remove the objects placed before
            for (int i = holder.transform.childCount - 1; i >= 0; i--)
                DestroyImmediate(holder.transform.GetChild(i).gameObject);

            // The 0.1 floor keeps the loop finite when spacing is zero or negative. For example, a
            // path of length 10 with spacing 3 gets copies at 0, 3, 6 and 9.
            float step = Mathf.Max(spacing, 0.1f);
            for (float dst = 0; dst < path.length; dst += step)
            {
                Vector3 point = path.GetPointAtDistance(dst);
                Quaternion rot = path.GetRotationAtDistance(dst);
                Instantiate(prefab, point, rot, holder.transform);
            }
        }
    }
}
