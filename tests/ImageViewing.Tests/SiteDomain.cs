using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using System.Xml.Linq;

namespace ImageViewing.Tests
{
    /// <summary>
    /// An ASP.NET application domain of its own in which a test's code runs as the program's does:
    /// its settings are those of a Web.config written into its folder (App.config's, with the
    /// given ones added), its assemblies a copy of the tests'. (Outside such a domain, Mono's first
    /// web service call leaves ConfigurationManager without the process's appSettings.)
    /// </summary>
    public sealed class SiteDomain : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "imgdomain-" + Guid.NewGuid().ToString("N"));
        private readonly Runner runner;

        public SiteDomain(IDictionary<string, string> settings)
        {
            string tests = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(folder, "bin"));
            foreach (string dll in Directory.GetFiles(tests, "*.dll"))
                File.Copy(dll, Path.Combine(folder, "bin", Path.GetFileName(dll)));
            XDocument config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (KeyValuePair<string, string> setting in settings)
                config.Root.Element("appSettings").Add(new XElement("add", new XAttribute("key", setting.Key), new XAttribute("value", setting.Value)));
            config.Save(Path.Combine(folder, "Web.config"));
            runner = (Runner)ApplicationHost.CreateApplicationHost(typeof(Runner), "/", folder);
        }

        /// <summary>
        /// Runs code (a lambda that captures nothing) in the domain.
        /// </summary>
        public void Run(CrossAppDomainDelegate code)
        {
            runner.Run(code);
        }

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        public class Runner : MarshalByRefObject
        {
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public void Run(CrossAppDomainDelegate code)
            {
                try
                {
                    code();
                }
                catch (Exception e)
                {
                    // xunit's assertion exceptions cannot cross to the test's domain
                    throw new Exception(e.ToString());
                }
            }
        }
    }
}
