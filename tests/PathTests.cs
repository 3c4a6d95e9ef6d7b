/*
 * Tests PathPlacer, which places copies of a prefab at fixed spacing along a VertexPath under a
 * holder object, each facing along the path. It does nothing while the path or prefab is missing,
 * and its onDestroyed event is also tested.
 */
using PathCreation;
using PathCreation.Examples;
using UnityEngine;
using Xunit;

public class PathTests : SceneTest
{
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
    }

    [Fact]
    public void PathPlacerPlacesCopiesFacingAlongThePath()
    {
        var placer = Add<PathPlacer>();
        placer.pathCreator = placer.gameObject.AddComponent<PathCreator>();
        // Two unit legs, along +x then +y, make a path 2 units long; at spacing 0.5 the copies
        // fall at distances 0, 0.5, 1 and 1.5.
        placer.pathCreator.path = new VertexPath(new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0));
        placer.prefab = new GameObject("Marker");
        placer.holder = new GameObject("Holder");
        placer.spacing = 0.5f;

        // A second update still leaves four children, so each update replaces the earlier copies
        // rather than adding to them.
        placer.TriggerUpdate();
        placer.TriggerUpdate();

        Transform holder = placer.holder.transform;
        Assert.Equal(4, holder.childCount);
        Vector3 right = new Vector3(1, 0, 0), up = new Vector3(0, 1, 0), forward = new Vector3(0, 0, 1);
        Vector3[] points = { new Vector3(0, 0, 0), new Vector3(0.5f, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 0.5f, 0) };
        Vector3[] facings = { right, right, right, up };
        for (int i = 0; i < 4; i++)
        {
            Assert.NotSame(placer.prefab, holder.GetChild(i).gameObject);
            Near(points[i], holder.GetChild(i).position);
            // The rotated forward vector points along the path: +x on the first leg, the corner
            // included, and +y on the second.
            Near(facings[i], holder.GetChild(i).rotation * forward);
        }

        placer.spacing = 0;
        placer.TriggerUpdate();
        // Zero spacing still gives a finite count: 20 copies on this path.
        Assert.Equal(20, holder.childCount);
    }

    [Fact]
    public void PathPlacerDoesNothingWithoutPathPrefabOrHolder()
    {
        var placer = Add<PathPlacer>();
        placer.holder = new GameObject("Holder");
        placer.prefab = new GameObject("Marker");
        // Without a path creator the update does nothing; with a path but no prefab, the holder
        // stays empty.
        placer.TriggerUpdate();

        placer.pathCreator = placer.gameObject.AddComponent<PathCreator>();
        placer.pathCreator.path = new VertexPath(new Vector3(0, 0, 0), new Vector3(1, 0, 0));
        placer.prefab = null;
        placer.TriggerUpdate();
        Assert.Equal(0, placer.holder.transform.childCount);
    }

    [Fact]
    public void DestroyingAToolTellsItsListeners()
    {
        var tool = Add<PathPlacer>();
        int destroyed = 0;
        tool.onDestroyed += () => destroyed++;
        // Object.Destroy is deferred to the end of the frame, so the event fires only once a frame
        // has run.
        UnityEngine.Object.Destroy(tool.gameObject);
        Assert.Equal(0, destroyed);
        Host.RunFrames(1, Frame);
        Assert.Equal(1, destroyed);
    }
}
