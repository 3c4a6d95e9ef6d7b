/*
 * Shows that PlayerManager.Instance follows the newest object to wake, and that assigning Instance
 * takes effect only once the current holder is destroyed.
 */
using UnityEngine;
using Xunit;

public class SingletonTests : SceneTest
{
    [Fact]
    public void NewestAwakeWinsAndTheSetterFillsOnlyAnEmptySlot()
    {
        var first = Add<PlayerManager>();
        var second = Add<PlayerManager>();
        Assert.Same(second, PlayerManager.Instance);

        PlayerManager.Instance = first;
        Assert.Same(second, PlayerManager.Instance);

        UnityEngine.Object.DestroyImmediate(second.gameObject);
        PlayerManager.Instance = first;
        Assert.Same(first, PlayerManager.Instance);
    }
}
