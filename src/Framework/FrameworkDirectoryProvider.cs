/*
 * Creates the per-application data folder: FrameworkDirectoryProvider gets the display name from
 * an injected info provider and, on Init, makes a folder of that name under local application
 * data.
 */
using System;
using System.IO;

namespace Solrolin.Framework
{
    public interface IFrameworkApplicationInfoProvider
    {
        string ApplicationDisplayName { get; }
    }

    public interface IFrameworkDirectoryProvider
    {
        void Init();
    }

    public class FrameworkDirectoryProvider : IFrameworkDirectoryProvider
    {
        private readonly IFrameworkApplicationInfoProvider _infoProvider;

        public FrameworkDirectoryProvider(IFrameworkApplicationInfoProvider infoProvider) => _infoProvider = infoProvider;

        /// <summary>
        /// CreateDirectory does nothing if the folder already exists, so calling Init again is
        /// harmless.
        /// </summary>
        public void Init() => Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _infoProvider.ApplicationDisplayName));
    }
}
