using Core.App.DependencyInjection.Controllers;
using Ninject;
using Ninject.Modules;
using Xunit;

public class NinjectControllerTests
{
    class ValueModule : NinjectModule
    {
        readonly string value;
        public ValueModule(string value) { this.value = value; }
        public override void Load() { Bind<string>().ToConstant(value); }
    }

    [Fact]
    public void KernelFollowsSetAndResetModule()
    {
        var controller = new NinjectController(new ValueModule("own"));
        Assert.Equal("own", controller.Kernel.Get<string>());
        controller.SetModule(new ValueModule("other"));
        Assert.Equal("other", controller.Kernel.Get<string>());
        controller.ResetModule();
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
        Assert.True(own.IsDisposed);
        Assert.False(other.IsDisposed);
    }
}
