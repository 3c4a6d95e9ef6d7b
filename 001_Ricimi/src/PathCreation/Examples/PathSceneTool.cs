/*
 * Abstract base for edit-mode tools bound to a PathCreator, with an autoUpdate flag, a destroy
 * event, a protected path property and an abstract PathUpdated hook.
 */
using System;
using UnityEngine;

namespace PathCreation.Examples
{
    [ExecuteInEditMode]
    public abstract class PathSceneTool : MonoBehaviour
    {
        public event Action onDestroyed;
        public PathCreator pathCreator;

        public bool autoUpdate;

        protected VertexPath path => null;
        /// <summary>
        /// PathPlacer and RoadMeshCreator override this hook.
        /// </summary>
        protected abstract void PathUpdated();

        public void TriggerUpdate()
        {
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
