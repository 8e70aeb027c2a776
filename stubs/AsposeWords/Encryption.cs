// Stands in for Aspose.Words' password-to-open handling of Word 2010+ files: the package is kept encrypted
// in a compound file (EncryptionInfo + EncryptedPackage) with ECMA-376 agile encryption (AES, SHA-512).
// Reading takes the password that opened it; writing encrypts with the SaveOptions password. Other
// encryption kinds (standard, RC4) are refused like a wrong password.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using OpenMcdf;

namespace Aspose.Words
{
    internal static class AgileEncryption
    {
        private static readonly XNamespace E = "http://schemas.microsoft.com/office/2006/encryption";
        private static readonly XNamespace P = "http://schemas.microsoft.com/office/2006/keyEncryptor/password";
        private static readonly byte[] VerifierInputKey = { 0x9c, 0xf4, 0x8a, 0x5C, 0x42, 0x7a, 0xb8, 0x34 };
        private static readonly byte[] VerifierHashKey = { 0xf0, 0x88, 0x13, 0x1e, 0x6F, 0x4B, 0x30, 0x66 };
        private static readonly byte[] SecretKeyKey = { 0x2B, 0x0c, 0x67, 0x8f, 0x8d, 0x98, 0xc0, 0xf7 };
        private static readonly byte[] HmacKeyKey = { 0x72, 0xbc, 0x8e, 0x20, 0x17, 0x9e, 0xab, 0x93 };
        private static readonly byte[] HmacValueKey = { 0xf6, 0x32, 0x2f, 0x4C, 0xf1, 0x4d, 0xE9, 0x2D };
        private const int Segment = 4096;

        /// <summary>The package inside an encrypted compound file, or IncorrectPasswordException.</summary>
        public static byte[] Decrypt(byte[] file, string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                throw new IncorrectPasswordException("The document password is incorrect.");
            }
            byte[] info, package;
            using (var root = RootStorage.Open(new MemoryStream(file)))
            {
                info = ReadStream(root, "EncryptionInfo");
                package = ReadStream(root, "EncryptedPackage");
            }
            // Only agile encryption (version 4.4) passes this check. Aspose.Words also opens files
            // with standard encryption, but such a file fails here with a wrong-password error
            // even when its password is right.
            if (info.Length < 8 || BitConverter.ToUInt16(info, 0) != 4 || BitConverter.ToUInt16(info, 2) != 4)
            {
                throw new IncorrectPasswordException("The document password is incorrect.");
            }
            XElement xml = XDocument.Parse(Encoding.UTF8.GetString(info, 8, info.Length - 8).TrimStart('\uFEFF')).Root;
            XElement keyData = xml.Element(E + "keyData");
            XElement key = xml.Descendants(P + "encryptedKey").First();
            string hashName = (string)key.Attribute("hashAlgorithm");
            int keyBytes = (int)key.Attribute("keyBits") / 8;
            byte[] salt = B64(key, "saltValue");
            byte[] h = PasswordHash(password, salt, hashName, (int)key.Attribute("spinCount"));
            byte[] input = Aes(false, Derive(h, VerifierInputKey, hashName, keyBytes), salt, B64(key, "encryptedVerifierHashInput"));
            byte[] expected = Aes(false, Derive(h, VerifierHashKey, hashName, keyBytes), salt, B64(key, "encryptedVerifierHashValue"));
            byte[] actual = Hash(hashName, input.Take((int)key.Attribute("saltSize")).ToArray());
            if (!actual.SequenceEqual(expected.Take(actual.Length)))
            {
                throw new IncorrectPasswordException("The document password is incorrect.");
            }
            byte[] secret = Aes(false, Derive(h, SecretKeyKey, hashName, keyBytes), salt, B64(key, "encryptedKeyValue")).Take(keyBytes).ToArray();
            return Segments(false, package, secret, B64(keyData, "saltValue"), (string)keyData.Attribute("hashAlgorithm"));
        }

        /// <summary>The package encrypted with password, as a compound file.</summary>
        public static byte[] Encrypt(byte[] plain, string password)
        {
            const string hashName = "SHA512";
            byte[] keySalt = Random(16), passSalt = Random(16), secret = Random(32), verifier = Random(16), hmacSalt = Random(64);
            byte[] h = PasswordHash(password, passSalt, hashName, 100000);
            byte[] package = Segments(true, plain, secret, keySalt, hashName);
            byte[] hmac;
            using (var mac = new HMACSHA512(hmacSalt)) hmac = mac.ComputeHash(package);
            XElement Attrs(XElement el, int bits, byte[] salt)
            {
                el.Add(new XAttribute("saltSize", 16), new XAttribute("blockSize", 16), new XAttribute("keyBits", bits),
                    new XAttribute("hashSize", 64), new XAttribute("cipherAlgorithm", "AES"), new XAttribute("cipherChaining", "ChainingModeCBC"),
                    new XAttribute("hashAlgorithm", hashName), new XAttribute("saltValue", Convert.ToBase64String(salt)));
                return el;
            }
            var xml = new XElement(E + "encryption", new XAttribute(XNamespace.Xmlns + "p", P.NamespaceName),
                Attrs(new XElement(E + "keyData"), 256, keySalt),
                new XElement(E + "dataIntegrity",
                    new XAttribute("encryptedHmacKey", Convert.ToBase64String(Aes(true, secret, Iv(keySalt, HmacKeyKey, hashName), hmacSalt))),
                    new XAttribute("encryptedHmacValue", Convert.ToBase64String(Aes(true, secret, Iv(keySalt, HmacValueKey, hashName), hmac)))),
                new XElement(E + "keyEncryptors", new XElement(E + "keyEncryptor", new XAttribute("uri", P.NamespaceName),
                    Attrs(new XElement(P + "encryptedKey", new XAttribute("spinCount", 100000),
                        new XAttribute("encryptedVerifierHashInput", Convert.ToBase64String(Aes(true, Derive(h, VerifierInputKey, hashName, 32), passSalt, verifier))),
                        new XAttribute("encryptedVerifierHashValue", Convert.ToBase64String(Aes(true, Derive(h, VerifierHashKey, hashName, 32), passSalt, Hash(hashName, verifier)))),
                        new XAttribute("encryptedKeyValue", Convert.ToBase64String(Aes(true, Derive(h, SecretKeyKey, hashName, 32), passSalt, secret)))), 256, passSalt))));
            var info = new MemoryStream();
            info.Write(new byte[] { 4, 0, 4, 0, 0x40, 0, 0, 0 }, 0, 8);
            byte[] text = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" + xml.ToString(SaveOptions.DisableFormatting));
            info.Write(text, 0, text.Length);

            var result = new MemoryStream();
            using (var root = RootStorage.Create(result, OpenMcdf.Version.V3, StorageModeFlags.LeaveOpen))
            {
                WriteDataSpaces(root);
                WriteStream(root, "EncryptionInfo", info.ToArray());
                WriteStream(root, "EncryptedPackage", package);
            }
            return result.ToArray();
        }

        /// <summary>The \x06DataSpaces storage that names the encryption transform of EncryptedPackage.</summary>
        private static void WriteDataSpaces(RootStorage root)
        {
            Storage ds = root.CreateStorage("\u0006DataSpaces");
            WriteStream(ds, "Version", Concat(Lp("Microsoft.Container.DataSpaces"), Ints(1, 1, 1)));
            byte[] entry = Concat(Ints(1, 0), Lp("EncryptedPackage"), Lp("StrongEncryptionDataSpace"));
            WriteStream(ds, "DataSpaceMap", Concat(Ints(8, 1, entry.Length + 4), entry));
            WriteStream(ds.CreateStorage("DataSpaceInfo"), "StrongEncryptionDataSpace", Concat(Ints(8, 1), Lp("StrongEncryptionTransform")));
            byte[] id = Lp("{FF9A3F03-56EF-4613-BDD5-5A41C1D07246}");
            byte[] header = Concat(Ints(1), id, Lp("Microsoft.Container.EncryptionTransform"), Ints(1, 1, 1));
            WriteStream(ds.CreateStorage("TransformInfo").CreateStorage("StrongEncryptionTransform"), "\u0006Primary",
                Concat(Ints(8 + id.Length), header, Ints(0, 0, 0, 4)));
        }

        private static byte[] Ints(params int[] values) => values.SelectMany(BitConverter.GetBytes).ToArray();

        /// <summary>A length-prefixed UTF-16 string padded to 4 bytes.</summary>
        private static byte[] Lp(string s)
        {
            byte[] text = Encoding.Unicode.GetBytes(s);
            return Concat(BitConverter.GetBytes(text.Length), text, new byte[(4 - text.Length % 4) % 4]);
        }

        private static byte[] Concat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

        private static byte[] Segments(bool encrypt, byte[] data, byte[] key, byte[] keySalt, string hashName)
        {
            var output = new MemoryStream();
            long size = encrypt ? data.Length : BitConverter.ToInt64(data, 0);
            if (encrypt) output.Write(BitConverter.GetBytes(size), 0, 8);
            int start = encrypt ? 0 : 8;
            for (int i = 0; start + (long)i * Segment < data.Length; i++)
            {
                int offset = start + i * Segment;
                byte[] chunk = new byte[Math.Min(Segment, data.Length - offset)];
                Array.Copy(data, offset, chunk, 0, chunk.Length);
                if (chunk.Length % 16 != 0) Array.Resize(ref chunk, chunk.Length + 16 - chunk.Length % 16);
                byte[] done = Aes(encrypt, key, Iv(keySalt, BitConverter.GetBytes(i), hashName), chunk);
                output.Write(done, 0, done.Length);
            }
            byte[] result = output.ToArray();
            if (!encrypt) Array.Resize(ref result, (int)size);
            return result;
        }

        private static byte[] PasswordHash(string password, byte[] salt, string hashName, int spinCount)
        {
            using (var hash = HashAlgorithm.Create(hashName))
            {
                byte[] h = hash.ComputeHash(Concat(salt, Encoding.Unicode.GetBytes(password)));
                for (int i = 0; i < spinCount; i++) h = hash.ComputeHash(Concat(BitConverter.GetBytes(i), h));
                return h;
            }
        }

        private static byte[] Derive(byte[] h, byte[] blockKey, string hashName, int keyBytes)
        {
            byte[] d = Hash(hashName, Concat(h, blockKey));
            return d.Length >= keyBytes ? d.Take(keyBytes).ToArray() : Concat(d, Enumerable.Repeat((byte)0x36, keyBytes - d.Length).ToArray());
        }

        private static byte[] Iv(byte[] salt, byte[] blockKey, string hashName) => Hash(hashName, Concat(salt, blockKey)).Take(16).ToArray();

        private static byte[] Hash(string hashName, byte[] data)
        {
            using (var hash = HashAlgorithm.Create(hashName)) return hash.ComputeHash(data);
        }

        private static byte[] Aes(bool encrypt, byte[] key, byte[] iv, byte[] data)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None;
                if (data.Length % 16 != 0) Array.Resize(ref data, data.Length + 16 - data.Length % 16);
                using (ICryptoTransform t = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv)) return t.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static byte[] B64(XElement el, string name) => Convert.FromBase64String((string)el.Attribute(name));

        private static byte[] Random(int n)
        {
            byte[] b = new byte[n];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
            return b;
        }

        private static byte[] ReadStream(Storage s, string name)
        {
            using (CfbStream cs = s.OpenStream(name))
            {
                var ms = new MemoryStream();
                cs.CopyTo(ms);
                return ms.ToArray();
            }
        }

        private static void WriteStream(Storage s, string name, byte[] data)
        {
            using (CfbStream cs = s.CreateStream(name)) cs.Write(data, 0, data.Length);
        }
    }
}
