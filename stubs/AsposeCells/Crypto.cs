// Stands in for Aspose.Cells (paid, not used): password-to-open of OOXML workbooks, the agile
// encryption of the Office file format (AES-256, SHA-512) in a compound file written with NPOI.
// Files in the older standard encryption are read through NPOI's decryptor.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using NPOI.POIFS.FileSystem;

namespace Aspose.Cells
{
    internal static class Crypto
    {
        const string NsE = "http://schemas.microsoft.com/office/2006/encryption";
        const string NsP = "http://schemas.microsoft.com/office/2006/keyEncryptor/password";
        static readonly byte[] VerifierInput = { 0xfe, 0xa7, 0xd2, 0x76, 0x3b, 0x4b, 0x9e, 0x79 };
        static readonly byte[] VerifierValue = { 0xd7, 0xaa, 0x0f, 0x6d, 0x30, 0x61, 0x34, 0x4e };
        static readonly byte[] KeyValue = { 0x14, 0x6e, 0x0b, 0xe7, 0xab, 0xac, 0xd0, 0xd6 };
        static readonly byte[] HmacKeyBlock = { 0x5f, 0xb2, 0xad, 0x01, 0x0c, 0xb9, 0xe1, 0xf6 };
        static readonly byte[] HmacValueBlock = { 0xa0, 0x67, 0x7f, 0x02, 0xb2, 0x2c, 0x84, 0x33 };
        const int Spin = 100000;

        static byte[] Hash(params byte[][] parts)
        {
            using (var h = SHA512.Create()) return h.ComputeHash(parts.SelectMany(p => p).ToArray());
        }

        static byte[] Aes(bool encrypt, byte[] key, byte[] iv, byte[] data)
        {
            using (var a = System.Security.Cryptography.Aes.Create())
            {
                a.Mode = CipherMode.CBC;
                a.Padding = PaddingMode.None;
                a.Key = key;
                a.IV = iv.Take(16).ToArray();
                var padded = new byte[(data.Length + 15) / 16 * 16];
                Array.Copy(data, padded, data.Length);
                using (var t = encrypt ? a.CreateEncryptor() : a.CreateDecryptor()) return t.TransformFinalBlock(padded, 0, padded.Length);
            }
        }

        static byte[] PasswordKey(string password, byte[] salt, byte[] block)
        {
            var h = Hash(salt, Encoding.Unicode.GetBytes(password));
            for (int i = 0; i < Spin; i++) h = Hash(BitConverter.GetBytes(i), h);
            return Hash(h, block).Take(32).ToArray();
        }

        /// <summary>The package in 4096-byte segments, each with its own IV from the key salt.</summary>
        static byte[] Package(bool encrypt, byte[] key, byte[] salt, byte[] data)
        {
            var o = new MemoryStream();
            for (int i = 0, off = 0; off < data.Length; i++, off += 4096)
            {
                var seg = data.Skip(off).Take(4096).ToArray();
                var r = Aes(encrypt, key, Hash(salt, BitConverter.GetBytes(i)), seg);
                o.Write(r, 0, r.Length);
            }
            return o.ToArray();
        }

        static byte[] Read(DirectoryNode root, string name)
        {
            using (var s = new DocumentInputStream((DocumentEntry)root.GetEntry(name)))
            {
                var m = new MemoryStream();
                s.CopyTo(m);
                return m.ToArray();
            }
        }

        internal static byte[] Decrypt(POIFSFileSystem fs, string password)
        {
            if (string.IsNullOrEmpty(password)) throw new CellsException("The file is password protected.");
            var info = Read(fs.Root, "EncryptionInfo");
            if (!(info[0] == 4 && info[2] == 4))
            {
                var d = NPOI.POIFS.Crypt.Decryptor.GetInstance(new NPOI.POIFS.Crypt.EncryptionInfo(fs));
                if (!d.VerifyPassword(password)) throw new CellsException("Invalid password.");
                var m = new MemoryStream();
                d.GetDataStream(fs).CopyTo(m);
                return m.ToArray();
            }
            var x = XDocument.Parse(Encoding.UTF8.GetString(info, 8, info.Length - 8));
            var kd = x.Root.Element(XName.Get("keyData", NsE));
            var ek = x.Root.Descendants(XName.Get("encryptedKey", NsP)).First();
            Func<XElement, string, byte[]> b64 = (e, n) => Convert.FromBase64String((string)e.Attribute(n));
            var salt = b64(ek, "saltValue");
            var verifier = Aes(false, PasswordKey(password, salt, VerifierInput), salt, b64(ek, "encryptedVerifierHashInput")).Take(16).ToArray();
            var expected = Aes(false, PasswordKey(password, salt, VerifierValue), salt, b64(ek, "encryptedVerifierHashValue")).Take(64);
            if (!Hash(verifier).SequenceEqual(expected)) throw new CellsException("Invalid password.");
            var key = Aes(false, PasswordKey(password, salt, KeyValue), salt, b64(ek, "encryptedKeyValue")).Take(32).ToArray();
            var pkg = Read(fs.Root, "EncryptedPackage");
            long size = BitConverter.ToInt64(pkg, 0);
            return Package(false, key, b64(kd, "saltValue"), pkg.Skip(8).ToArray()).Take((int)size).ToArray();
        }

        internal static byte[] Encrypt(byte[] data, string password)
        {
            var rnd = RandomNumberGenerator.Create();
            Func<int, byte[]> random = n => { var r = new byte[n]; rnd.GetBytes(r); return r; };
            byte[] keySalt = random(16), salt = random(16), key = random(32), verifier = random(16), hmacKey = random(64);
            var pkg = BitConverter.GetBytes((long)data.Length).Concat(Package(true, key, keySalt, data)).ToArray();
            byte[] hmac;
            using (var h = new HMACSHA512(hmacKey)) hmac = h.ComputeHash(pkg);
            Func<byte[], string> s64 = Convert.ToBase64String;
            XNamespace e = NsE, p = NsP;
            Func<XName, XElement> alg = n => new XElement(n, new XAttribute("saltSize", 16), new XAttribute("blockSize", 16),
                new XAttribute("keyBits", 256), new XAttribute("hashSize", 64), new XAttribute("cipherAlgorithm", "AES"),
                new XAttribute("cipherChaining", "ChainingModeCBC"), new XAttribute("hashAlgorithm", "SHA512"));
            var kd = alg(e + "keyData");
            kd.Add(new XAttribute("saltValue", s64(keySalt)));
            var ek = alg(p + "encryptedKey");
            ek.Add(new XAttribute("spinCount", Spin), new XAttribute("saltValue", s64(salt)),
                new XAttribute("encryptedVerifierHashInput", s64(Aes(true, PasswordKey(password, salt, VerifierInput), salt, verifier))),
                new XAttribute("encryptedVerifierHashValue", s64(Aes(true, PasswordKey(password, salt, VerifierValue), salt, Hash(verifier)))),
                new XAttribute("encryptedKeyValue", s64(Aes(true, PasswordKey(password, salt, KeyValue), salt, key))));
            var xml = new XElement(e + "encryption", new XAttribute(XNamespace.Xmlns + "p", NsP), kd,
                new XElement(e + "dataIntegrity",
                    new XAttribute("encryptedHmacKey", s64(Aes(true, key, Hash(keySalt, HmacKeyBlock), hmacKey))),
                    new XAttribute("encryptedHmacValue", s64(Aes(true, key, Hash(keySalt, HmacValueBlock), hmac)))),
                new XElement(e + "keyEncryptors", new XElement(e + "keyEncryptor", new XAttribute("uri", NsP), ek)));
            var info = new byte[] { 4, 0, 4, 0, 0x40, 0, 0, 0 }
                .Concat(Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" + xml.ToString(System.Xml.Linq.SaveOptions.DisableFormatting))).ToArray();
            var fs = new POIFSFileSystem();
            fs.CreateDocument(new MemoryStream(info), "EncryptionInfo");
            fs.CreateDocument(new MemoryStream(pkg), "EncryptedPackage");
            NPOI.POIFS.Crypt.DataSpaceMapUtils.AddDefaultDataSpace(fs.Root);
            var o = new MemoryStream();
            fs.WriteFileSystem(o);
            return o.ToArray();
        }
    }
}
