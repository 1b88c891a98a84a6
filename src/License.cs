/*
 * Validates a JSON license holding a customer ID, name and security code, and keeps it on this
 * machine encrypted under a key built from the hardware UUID. ImportLicenseFile reads the license
 * from a file or from an RCDATA resource named LICENSE in an .exe, checks it and writes the
 * encrypted bytes to LICENSE in the database directory. CheckLicense later decrypts that file and
 * checks it again. Both go through GetLicenseFromStream, which sets the shared CustomerName that
 * IsLicensed reads.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Management;

namespace Harotaro
{
    internal static class LicenseAdmin
    {
        /// <summary>
        /// Stays null until a license passes the security code check in this process, so IsLicensed
        /// is false until then.
        /// </summary>
        internal static string CustomerName= null;
        internal static bool IsLicensed()
        {
            return CustomerName != null;
        }
        /// <summary>
        /// Shape of the license JSON; DataMember takes the field names, so the keys are CustomerID,
        /// CustomerName and SecurityCode.
        /// </summary>
        [DataContract()]
        class LicenseFileStruct
        {
            [DataMember()]internal int CustomerID;
            [DataMember()]internal string CustomerName;
            [DataMember()]internal string SecurityCode;
        }
        private static string MyLicenseFile
        {
            get { return Path.Combine( Gecado.Database.DBDir,"LICENSE"); }
        }

        internal static void ImportLicenseFile(string fileName)
        {
            Stream src_stream;
            if (Path.GetExtension(fileName).ToLower().Equals(".exe"))
            {
                // Returns null when the executable can't be loaded as data or has no such
                // resource.
                src_stream = ResourceReader.GetResourceFromExecutable(fileName,"LICENSE");
            }
            else
            {
                src_stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            using (src_stream)
            {
                // Checking first means an invalid license throws before anything is written; the
                // read leaves the stream at its end, and Encrypt rewinds it before copying.
                GetLicenseFromStream(src_stream);
                var key = GetUUID();
                byte[] encrypted = Encrypt(src_stream,key);

                File.WriteAllBytes(MyLicenseFile, encrypted);
            }
        }
        internal static void CheckLicense()
        {
            // Throws when no license has been imported yet; a license file copied from another
            // machine is decrypted with that machine's different key.
            var key = GetUUID();
            using (var stream = new MemoryStream(Decrypt(File.ReadAllBytes(MyLicenseFile), key)))
            {
                GetLicenseFromStream(stream);
            }        
        }

        private static void GetLicenseFromStream(Stream stream)
        {
            stream.Position = 0;
            var serializer = new DataContractJsonSerializer(typeof(LicenseFileStruct));
            LicenseFileStruct license = (LicenseFileStruct)serializer.ReadObject(stream);

            // The code must equal the lowercase hex MD5 of the ID's decimal text followed by the
            // name, so ID 12 and name "Foo" hash "12Foo"; the comparison is case-sensitive.
            if (!GetHash($"{license.CustomerID}{license.CustomerName}").Equals(license.SecurityCode))
            {
                throw new FormatException("セキュリティコードが不正です。");
            }

            LicenseAdmin.CustomerName = license.CustomerName;
        }
        private static byte[] Encrypt(Stream plain, string secretKey)
        {
            // The whole plaintext is collected into one array and encrypted in a single
            // TransformFinalBlock; PKCS7 pads to the next 16-byte block, so 100 bytes become 112
            // and 112 become 128.
            plain.Position = 0;
            var memoryStream = new MemoryStream();
            plain.CopyTo(memoryStream);
            byte[] srcbytes = memoryStream.ToArray();

            using (var encryptor = GetAesManaged(secretKey).CreateEncryptor()) {
                return encryptor.TransformFinalBlock(srcbytes, 0, srcbytes.Length);
            }
        }
        private static byte[] Decrypt(byte[] encrypted, string secretKey)
        {
            // TransformFinalBlock removes the PKCS7 padding, and a wrong key usually throws
            // CryptographicException here.
            using (var decryptor = GetAesManaged(secretKey).CreateDecryptor())
            {
                return decryptor.TransformFinalBlock( encrypted,0, encrypted.Length);
            }
        }

        private static string GetHash(string text)
        {
            var src = Encoding.UTF8.GetBytes(text);
            using (var md5 = new MD5CryptoServiceProvider())
            {
                return BitConverter.ToString(md5.ComputeHash(src)).ToLower().Replace("-","");
            }
        }
        /// <summary>
        /// KeySize is set before Key, and Key must be 32 bytes: the UUID without dashes has 32 hex
        /// characters, which UTF-8 encodes as 32 bytes, giving the 256-bit key. The IV must match
        /// the 128-bit block, so it must be 16 bytes.
        /// </summary>
        private static AesManaged GetAesManaged(string secretKey)
        {
            return new AesManaged
            {
                KeySize = 256,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                IV = Encoding.UTF8.GetBytes("IV_PLACEHOLDER__"),
                Key = Encoding.UTF8.GetBytes(secretKey),
                Padding = PaddingMode.PKCS7,
            };
        }
        private static string GetUUID()
        {
            // Queries WMI on the local machine; a connection or query failure propagates to the
            // caller.
            ManagementScope scope = new ManagementScope(@"\\localhost\root\CIMV2", null);
            scope.Connect();
            ObjectQuery query = new ObjectQuery(@"SELECT UUID FROM Win32_ComputerSystemProduct");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // Only the first returned product is used, and its UUID loses its four dashes,
                // going from 36 to 32 characters.
                return queryObj["UUID"].ToString().Replace("-","");
            }
            throw new Exception("No UUID.");
         }
    }

    /// <summary>
    /// Reads a raw RCDATA resource from a PE file by loading it as data, without running its code
    /// or resolving its imports.
    /// </summary>
    internal static class ResourceReader
    {
        private static class NativeMethods
        {
            internal const uint DONT_RESOLVE_DLL_REFERENCES = 0x00000001;
            internal const uint LOAD_LIBRARY_AS_DATAFILE = 0x00000002;
            internal const uint LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000;

            /// <summary>PE ファイルから Win32 API を使ってリソースをロードする。</summary>
            [DllImport("kernel32.dll", EntryPoint = "LoadLibraryEx", SetLastError = true)]
            internal static extern IntPtr LoadLibraryEx(
                string lpFileName, IntPtr hFile, uint dwFlags);

            /// <summary>Win32 ライブラリを開放する。</summary>
            [DllImport("kernel32", SetLastError = true)]
            [return: MarshalAs(UnmanagedType.Bool)]
            internal static extern bool FreeLibrary(IntPtr hModule);

            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern IntPtr FindResource(IntPtr hModule, string lpName, IntPtr lpType);
            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern IntPtr LoadResource(IntPtr hModule, IntPtr hResInfo);
            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern IntPtr LockResource(IntPtr hResData);
            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern uint SizeofResource(IntPtr hModule, IntPtr hResInfo);
        }

        internal static MemoryStream GetResourceFromExecutable(string fileName, string resName)
        {
            // RT_RCDATA を FindResource の引数で使用するためのキャスト。
            var rt = new IntPtr(10);

            // fileName は環境変数の展開をしないため、プログラムが絶対パスで指定する必要がある。
            IntPtr module = NativeMethods.LoadLibraryEx(fileName, IntPtr.Zero,
                NativeMethods.DONT_RESOLVE_DLL_REFERENCES | NativeMethods.LOAD_LIBRARY_AS_DATAFILE);
            if (module == IntPtr.Zero)
            {
                return null;
            }
            try
            {

                IntPtr hResource = NativeMethods.FindResource(module, resName, rt);
                // These early returns still pass through the finally block, which frees the
                // module.
                if (hResource == IntPtr.Zero) return null;
                //リソースのサイズ取得
                uint size = NativeMethods.SizeofResource(module, hResource);
                //リソースのハンドル取得
                IntPtr hLoaded = NativeMethods.LoadResource(module, hResource);
                if (hLoaded == IntPtr.Zero) return null;
                byte[] bin = new byte[size];
                // LockResource points into the loaded module, so the bytes are copied into a
                // managed array before FreeLibrary releases it.
                System.Runtime.InteropServices.Marshal.Copy(NativeMethods.LockResource(hLoaded), bin, 0, (int)size);
                return new MemoryStream(bin);
            }
            finally
            {
                NativeMethods.FreeLibrary(module);
            }
        }
    }
}
