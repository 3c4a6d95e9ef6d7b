/*
 * Abstract base for path tools that also run in the editor. Subclasses implement PathUpdated,
 * which TriggerUpdate calls directly, and read the path through the PathCreator. Listeners on
 * onDestroyed are told from OnDestroy.
 */
using System;
using UnityEngine;

namespace PathCreation.Examples
{
    [ExecuteInEditMode]
    public abstract class PathSceneTool : MonoBehaviour
    {
        public PathCreator pathCreator;
        public bool autoUpdate;

        protected abstract void PathUpdated();

        public event Action onDestroyed;

        /// <summary>
        /// Requires pathCreator to be assigned before it is read.
        /// </summary>
        protected VertexPath path
        {
            get { return pathCreator.path; }
        }

        public void TriggerUpdate()
        {
            PathUpdated();
        }

        protected virtual void OnDestroy()
        {
            if (onDestroyed != null)
                onDestroyed();
        }
    }
}
