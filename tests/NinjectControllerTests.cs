/*
 * Checks that the controller rebuilds its kernel from whichever module is active, disposing the
 * old kernel on each switch, and that disposing it releases the constructor's module.
 */
using Core.App.DependencyInjection.Controllers;
using Ninject;
using Ninject.Modules;
using Xunit;

public class NinjectControllerTests
{
    /// <summary>
    /// Binds string to the given value, so each test can tell which module built the current
    /// kernel.
    /// </summary>
    class ValueModule(string value) : NinjectModule
    {
        public override void Load() { Bind<string>().ToConstant(value); }
    }

    [Fact]
    public void KernelFollowsSetAndResetModule()
    {
        var controller = new NinjectController(new ValueModule("own"));
        var first = controller.Kernel;
        Assert.Equal("own", first.Get<string>());
        controller.SetModule(new ValueModule("other"));
        Assert.True(first.IsDisposed);
        var second = controller.Kernel;
        Assert.Equal("other", second.Get<string>());
        controller.ResetModule();
        Assert.True(second.IsDisposed);
        Assert.Equal("own", controller.Kernel.Get<string>());
    }

    [Fact]
    public void DisposeReleasesOnlyTheConstructorsModule()
    {
        var own = new ValueModule("own");
        var other = new ValueModule("other");
        var controller = new NinjectController(own);
        controller.SetModule(other);
        controller.Dispose();
        Assert.True(controller.Kernel.IsDisposed);
        // Expects only the constructor's module to be disposed, while one passed to SetModule
        // stays undisposed.
        Assert.True(own.IsDisposed);
        Assert.False(other.IsDisposed);
    }
}
