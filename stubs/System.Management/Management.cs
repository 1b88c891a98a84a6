// WMI (System.Management) の代替 (stand-in)。Windows のホストサービスである WMI は Mono では
// 動かないため、License.cs が呼ぶメンバだけを持ち、
// "SELECT UUID FROM Win32_ComputerSystemProduct" にこのマシン自身の ID (/etc/machine-id) で答える。
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// 接続先の名前空間。このマシンのみを扱う。
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(string path, object options)
        {
        }

        /// <summary>
        /// Does nothing here, whereas the library's Connect opens the WMI namespace and can throw.
        /// </summary>
        public void Connect()
        {
        }
    }

    /// <summary>
    /// WQL の問い合わせ文。
    /// </summary>
    public class ObjectQuery
    {
        public string QueryString { get; }

        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    /// <summary>
    /// 問い合わせ結果の 1 件。プロパティ名で値を引く。
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> Properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            Properties = properties;
        }

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }

    /// <summary>
    /// 問い合わせを実行する。答えられるのは Win32_ComputerSystemProduct だけ。
    /// </summary>
    public class ManagementObjectSearcher
    {
        private static readonly string[] MachineIdFiles = { "/etc/machine-id", "/var/lib/dbus/machine-id" };
        private readonly ObjectQuery Query;

        /// <summary>
        /// The scope is ignored here, while the library runs the query within it.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            Query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            // Any other query throws here, while the library runs any WQL query.
            if (Query.QueryString.IndexOf("Win32_ComputerSystemProduct", StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new NotSupportedException("未対応の問い合わせです: " + Query.QueryString);
            }
            foreach (var file in MachineIdFiles)
            {
                if (!File.Exists(file)) { continue; }
                var id = File.ReadAllText(file).Trim();
                if (id.Length == 0) { continue; }
                // machine-id は 32 桁の 16 進数。UUID の書式 (8-4-4-4-12) にして返す。
                var uuid = new Guid(id).ToString().ToUpperInvariant();
                yield return new ManagementObject(new Dictionary<string, object> { { "UUID", uuid } });
                yield break;
            }
        }
    }
}
