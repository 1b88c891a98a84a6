using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using HelloWorkStub;
using Xunit;

namespace Harotaro.Tests
{
    /// <summary>
    /// Starts the stand-in job-search server on a free loopback port and points Gecado.SERVER at it
    /// before any test touches Gecado. Every test class joins this collection, so Gecado's shared
    /// database and HTTP client are used by one test at a time.
    /// </summary>
    public sealed class StubFixture : IDisposable
    {
        internal readonly StubServer Server;

        public StubFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new StubServer(port, Path.Combine(Path.GetDirectoryName(typeof(StubFixture).Assembly.Location), "master"));
            Server.Start();
            Environment.SetEnvironmentVariable("HAROTARO_SERVER", "http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("Gecado")]
    public class GecadoCollection : ICollectionFixture<StubFixture>
    {
    }

    /// <summary>
    /// Reaches the forms' designer fields and event handlers, which are private.
    /// </summary>
    internal static class Priv
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        internal static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Flags).GetValue(obj);
        }

        internal static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, Flags).Invoke(obj, args);
        }
    }
}
