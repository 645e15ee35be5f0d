/*
 * Checks that the directory provider plugin creates its folder only once. It is registered as a
 * singleton whose activation calls Init, so after the folder is deleted, a second lifetime scope
 * gets the same instance and the folder is not recreated.
 */
using System;
using System.IO;
using Autofac;
using Solrolin.Common.Application.Extensions;
using Solrolin.Framework;
using Solrolin.Framework.Plugins;
using Xunit;

namespace Solrolin.Tests
{
    public class PluginTests : IFrameworkApplicationInfoProvider
    {
        public string ApplicationDisplayName => "Solrolin.Tests";

        [Fact]
        public void DirectoryProviderIsInitialisedOnce()
        {
            var builder = new ContainerBuilder();
            builder.RegisterPlugin<IFrameworkApplicationInfoProvider>("Application.InfoProvider", false);
            // Registered right after the named plugin, so that plugin forwards to this object,
            // which is exposed only as PluginTests.
            builder.Register(c => this);
            builder.RegisterPlugin<IFrameworkDirectoryProvider>().Singleton().OnActivated(h => h.Instance.Init());
            builder.Register(c => new FrameworkDirectoryProvider(c.Resolve<IFrameworkApplicationInfoProvider>("Application.InfoProvider")));
            var container = builder.Build();
            var directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationDisplayName);

            var provider = container.BeginLifetimeScope().Resolve<IFrameworkDirectoryProvider>();
            Assert.True(Directory.Exists(directory));
            Directory.Delete(directory);
            Assert.Same(provider, container.BeginLifetimeScope().Resolve<IFrameworkDirectoryProvider>());
            Assert.False(Directory.Exists(directory));
            // The info provider plugin was registered with isDefault false, so it exists only
            // under its name.
            Assert.False(container.IsRegistered<IFrameworkApplicationInfoProvider>());
        }
    }
}
