/*
 * Checks that UnitySingleton gives concurrent first readers one shared container, and that
 * Instance returns the same non-null object on repeated reads.
 */
using System.Linq;
using System.Threading;
using Obtato.Elvevio.BizLogic.DI;
using Unity;
using Xunit;

public class UnitySingletonTests
{
    [Fact]
    public void ThreadsRacingToTheFirstReadShareOneContainer()
    {
        var barrier = new Barrier(8);
        var containers = new IUnityContainer[8];
        var threads = Enumerable.Range(0, 8).Select(i => new Thread(() =>
        {
            // The barrier holds all eight threads until each arrives, so their reads of Container
            // overlap.
            barrier.SignalAndWait();
            containers[i] = UnitySingleton.Container;
        })).ToList();
        threads.ForEach(t => t.Start());
        threads.ForEach(t => t.Join());

        // A registration made through one reference resolves through all eight only if they share
        // state.
        containers[0].RegisterInstance("shared");
        Assert.All(containers, c => Assert.Equal("shared", c.Resolve<string>()));
    }

    [Fact]
    public void InstanceIsTheOneInstance()
    {
        Assert.NotNull(UnitySingleton.Instance);
        Assert.Same(UnitySingleton.Instance, UnitySingleton.Instance);
    }
}
