// Stands in for IWshRuntimeLibrary (the Windows Script Host object model): WshShell.CreateShortcut and the
// shortcut's fields, read from and written to the .lnk file itself (the Shell Link binary format).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Unlike the Windows Script Host interface, this one has no FullName, RelativePath or
    /// WindowStyle property and no Load method, so code that uses those does not build against this
    /// stub.
    /// </summary>
    public interface IWshShortcut
    {
        string Arguments { get; set; }
        string Description { get; set; }
        string Hotkey { get; set; }
        string IconLocation { get; set; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public interface WshShortcut : IWshShortcut
    {
    }

    /// <summary>
    /// CreateShortcut here takes any path and always gives a .lnk shortcut, while the Windows
    /// Script Host method fails unless the name ends in .lnk or .url and gives a URL shortcut for a
    /// .url name.
    /// </summary>
    public class WshShell
    {
        /// <summary>Loads the shortcut at pathLink when the file exists, else starts an empty one.</summary>
        public object CreateShortcut(string pathLink) => new ShellLink(pathLink);
    }

    internal sealed class ShellLink : WshShortcut
    {
        private const uint HasIDList = 0x1, HasLinkInfo = 0x2, HasName = 0x4, HasRelativePath = 0x8, HasWorkingDir = 0x10,
            HasArguments = 0x20, HasIconLocation = 0x40, IsUnicode = 0x80, ForceNoLinkInfo = 0x100, HasExpString = 0x200, HasExpIcon = 0x4000;
        private const uint EnvironmentBlock = 0xA0000001, IconEnvironmentBlock = 0xA0000007;
        private static readonly byte[] LinkClsid = new Guid("00021401-0000-0000-C000-000000000046").ToByteArray();
        /// <summary>
        /// Non-Unicode strings are read here as ISO-8859-1 whatever the machine's settings, while
        /// the shell reads them in the system's default ANSI code page, so characters outside
        /// Latin-1 can come out differently.
        /// </summary>
        private static readonly Encoding Ansi = Encoding.GetEncoding(28591);

        private readonly string m_path;
        private readonly byte[] m_header = new byte[0x4C];
        private byte[] m_idList, m_linkInfo;
        private string m_relativePath;
        private readonly List<byte[]> m_extra = new List<byte[]>();
        private string m_target = "", m_icon = "";
        private bool m_targetChanged, m_iconChanged;

        public string Arguments { get; set; } = "";
        public string Description { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";

        public ShellLink(string path)
        {
            m_path = path;
            if (File.Exists(path))
                Read(File.ReadAllBytes(path));
            else
            {
                BitConverter.GetBytes(0x4C).CopyTo(m_header, 0);
                LinkClsid.CopyTo(m_header, 4);
                BitConverter.GetBytes(1).CopyTo(m_header, 60); // ShowCommand: SW_SHOWNORMAL
            }
        }

        private uint Flags
        {
            get => BitConverter.ToUInt32(m_header, 20);
            set => BitConverter.GetBytes(value).CopyTo(m_header, 20);
        }

        private int IconIndex
        {
            get => BitConverter.ToInt32(m_header, 56);
            set => BitConverter.GetBytes(value).CopyTo(m_header, 56);
        }

        public string TargetPath
        {
            get => m_target;
            set { m_target = value ?? ""; m_targetChanged = true; }
        }

        public string IconLocation
        {
            get => m_icon + "," + IconIndex;
            set
            {
                string v = value ?? "";
                int comma = v.LastIndexOf(',');
                int index = 0;
                if (comma >= 0 && int.TryParse(v.Substring(comma + 1).Trim(), out index))
                    v = v.Substring(0, comma);
                else
                    index = 0;
                m_icon = v;
                IconIndex = index;
                m_iconChanged = true;
            }
        }

        /// <summary>HotKeyFlags: low byte a virtual key code, high byte HOTKEYF_SHIFT 1, CONTROL 2, ALT 4.</summary>
        public string Hotkey
        {
            get
            {
                int key = m_header[64], mods = m_header[65];
                if (key == 0)
                    return "";
                string name = key >= 0x30 && key <= 0x39 ? ((char)key).ToString() : ((Keys)key).ToString();
                return ((mods & 4) != 0 ? "Alt+" : "") + ((mods & 2) != 0 ? "Ctrl+" : "") + ((mods & 1) != 0 ? "Shift+" : "") + name;
            }
            set
            {
                int key = 0, mods = 0;
                foreach (string part in (value ?? "").Split('+'))
                {
                    string p = part.Trim();
                    if (p.Equals("Alt", StringComparison.OrdinalIgnoreCase)) mods |= 4;
                    else if (p.Equals("Ctrl", StringComparison.OrdinalIgnoreCase)) mods |= 2;
                    else if (p.Equals("Shift", StringComparison.OrdinalIgnoreCase)) mods |= 1;
                    else if (p.Length == 1 && char.IsLetterOrDigit(p[0])) key = char.ToUpperInvariant(p[0]);
                    else if (Enum.TryParse(p, true, out Keys k) && (int)k < 256) key = (int)k;
                    else if (p.Length > 0) throw new ArgumentException("Not a hot key: " + value);
                }
                m_header[64] = (byte)key;
                m_header[65] = (byte)(key == 0 ? 0 : mods);
            }
        }

        private void Read(byte[] b)
        {
            if (b.Length < 0x4C || BitConverter.ToInt32(b, 0) != 0x4C)
                throw new InvalidDataException("Not a shell link file: " + m_path);
            Array.Copy(b, m_header, 0x4C);
            uint flags = Flags;
            int pos = 0x4C;
            if ((flags & HasIDList) != 0)
            {
                int size = BitConverter.ToUInt16(b, pos);
                m_idList = Slice(b, pos, 2 + size);
                pos += 2 + size;
            }
            if ((flags & HasLinkInfo) != 0)
            {
                int size = BitConverter.ToInt32(b, pos);
                m_linkInfo = Slice(b, pos, size);
                // The target is taken from the LinkInfo, and failing that from an environment
                // block, while the shell item ID list is kept but never read; the shell resolves
                // the target from that ID list when one is present.
                m_target = LinkInfoPath(m_linkInfo);
                pos += size;
            }
            bool unicode = (flags & IsUnicode) != 0;
            if ((flags & HasName) != 0) Description = ReadString(b, ref pos, unicode);
            if ((flags & HasRelativePath) != 0) m_relativePath = ReadString(b, ref pos, unicode);
            if ((flags & HasWorkingDir) != 0) WorkingDirectory = ReadString(b, ref pos, unicode);
            if ((flags & HasArguments) != 0) Arguments = ReadString(b, ref pos, unicode);
            if ((flags & HasIconLocation) != 0) m_icon = ReadString(b, ref pos, unicode);
            while (pos + 8 <= b.Length)
            {
                int size = BitConverter.ToInt32(b, pos);
                if (size < 8 || pos + size > b.Length)
                    break;
                byte[] block = Slice(b, pos, size);
                uint signature = BitConverter.ToUInt32(block, 4);
                if (signature == EnvironmentBlock && m_target.Length == 0)
                    m_target = BlockString(block);
                else if (signature == IconEnvironmentBlock && (flags & HasIconLocation) == 0)
                    m_icon = BlockString(block);
                m_extra.Add(block);
                pos += size;
            }
        }

        private static byte[] Slice(byte[] b, int start, int length)
        {
            var r = new byte[length];
            Array.Copy(b, start, r, 0, length);
            return r;
        }

        private static string ReadString(byte[] b, ref int pos, bool unicode)
        {
            int count = BitConverter.ToUInt16(b, pos);
            pos += 2;
            int bytes = unicode ? count * 2 : count;
            string s = (unicode ? Encoding.Unicode : Ansi).GetString(b, pos, bytes);
            pos += bytes;
            return s;
        }

        private static string ZString(byte[] b, int pos, bool unicode)
        {
            int end = pos;
            if (unicode)
            {
                while (end + 1 < b.Length && (b[end] != 0 || b[end + 1] != 0)) end += 2;
                return Encoding.Unicode.GetString(b, pos, end - pos);
            }
            while (end < b.Length && b[end] != 0) end++;
            return Ansi.GetString(b, pos, end - pos);
        }

        /// <summary>The unicode target of an environment block (or its ANSI one).</summary>
        private static string BlockString(byte[] block)
        {
            string s = block.Length >= 788 ? ZString(block, 268, true) : "";
            return s.Length > 0 ? s : ZString(block, 8, false);
        }

        /// <summary>LocalBasePath + CommonPathSuffix, or NetName + "\" + CommonPathSuffix.</summary>
        private static string LinkInfoPath(byte[] li)
        {
            int headerSize = BitConverter.ToInt32(li, 4), liFlags = BitConverter.ToInt32(li, 8);
            bool uni = headerSize >= 0x24;
            string suffix = uni ? ZString(li, BitConverter.ToInt32(li, 0x20), true) : ZString(li, BitConverter.ToInt32(li, 24), false);
            if ((liFlags & 1) != 0)
                return (uni ? ZString(li, BitConverter.ToInt32(li, 0x1C), true) : ZString(li, BitConverter.ToInt32(li, 16), false)) + suffix;
            if ((liFlags & 2) != 0)
            {
                int cnrl = BitConverter.ToInt32(li, 20);
                string net = ZString(li, cnrl + BitConverter.ToInt32(li, cnrl + 8), false);
                return suffix.Length > 0 ? net + "\\" + suffix : net;
            }
            return "";
        }

        /// <summary>A LinkInfo for a local path (VolumeID + LocalBasePath) or a UNC path (CommonNetworkRelativeLink).</summary>
        private static byte[] BuildLinkInfo(string target)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            bool unc = target.StartsWith("\\\\");
            string net = "", suffix = "";
            if (unc)
            {
                int server = target.IndexOf('\\', 2), share = server < 0 ? -1 : target.IndexOf('\\', server + 1);
                net = share < 0 ? target : target.Substring(0, share);
                suffix = share < 0 ? "" : target.Substring(share + 1);
            }
            byte[] first = unc ? Ansi.GetBytes(net + "\0") : Ansi.GetBytes(target + "\0");
            byte[] firstBlock;
            if (unc)
            {
                var c = new MemoryStream();
                var cw = new BinaryWriter(c);
                cw.Write(0x14 + first.Length); cw.Write(0); cw.Write(0x14); cw.Write(0); cw.Write(0); cw.Write(first);
                firstBlock = c.ToArray();
            }
            else
            {
                var v = new MemoryStream();
                var vw = new BinaryWriter(v);
                // The VolumeID written here always gives a fixed drive with serial number zero,
                // while the shell records the volume's own drive type and serial number.
                vw.Write(0x11); vw.Write(3); vw.Write(0); vw.Write(0x10); vw.Write((byte)0); // fixed drive, no label
                firstBlock = v.ToArray();
            }
            int header = unc ? 0x1C : 0x24;
            int blockOffset = header;
            int basePath = blockOffset + firstBlock.Length;
            int suffixOffset = unc ? basePath : basePath + first.Length;
            byte[] suffixAnsi = Ansi.GetBytes(suffix + "\0");
            int baseUni = suffixOffset + suffixAnsi.Length;
            byte[] uniBase = Encoding.Unicode.GetBytes(target + "\0");
            int suffixUni = baseUni + uniBase.Length;
            int total = unc ? suffixOffset + suffixAnsi.Length : suffixUni + 2;
            w.Write(total); w.Write(header); w.Write(unc ? 2 : 1);
            w.Write(unc ? 0 : blockOffset); w.Write(unc ? 0 : basePath); w.Write(unc ? blockOffset : 0); w.Write(suffixOffset);
            if (!unc) { w.Write(baseUni); w.Write(suffixUni); }
            w.Write(firstBlock);
            if (!unc) w.Write(first);
            w.Write(suffixAnsi);
            if (!unc) { w.Write(uniBase); w.Write((short)0); }
            return ms.ToArray();
        }

        public void Save()
        {
            uint flags = Flags | IsUnicode;
            // After a new target this stub writes no shell item ID list and describes the target
            // only by a LinkInfo, while the shell stores an ID list for the new path.
            if (m_targetChanged)
            {
                // A new target: the shell item list and environment target no longer match, the LinkInfo says where it is.
                m_idList = null;
                m_relativePath = null;
                m_linkInfo = m_target.Length > 0 ? BuildLinkInfo(m_target) : null;
                m_extra.RemoveAll(x => BitConverter.ToUInt32(x, 4) == EnvironmentBlock);
                flags &= ~(HasIDList | HasExpString | ForceNoLinkInfo);
            }
            if (m_iconChanged)
            {
                m_extra.RemoveAll(x => BitConverter.ToUInt32(x, 4) == IconEnvironmentBlock);
                flags &= ~HasExpIcon;
            }
            flags = Set(flags, HasIDList, m_idList != null);
            flags = Set(flags, HasLinkInfo, m_linkInfo != null);
            flags = Set(flags, HasName, Description.Length > 0);
            flags = Set(flags, HasRelativePath, !string.IsNullOrEmpty(m_relativePath));
            flags = Set(flags, HasWorkingDir, WorkingDirectory.Length > 0);
            flags = Set(flags, HasArguments, Arguments.Length > 0);
            flags = Set(flags, HasIconLocation, m_icon.Length > 0);
            Flags = flags;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(m_header);
            if (m_idList != null) w.Write(m_idList);
            if (m_linkInfo != null) w.Write(m_linkInfo);
            foreach (string s in new[] { Description, m_relativePath, WorkingDirectory, Arguments, m_icon })
                if (!string.IsNullOrEmpty(s))
                {
                    w.Write((ushort)s.Length);
                    w.Write(Encoding.Unicode.GetBytes(s));
                }
            foreach (byte[] block in m_extra) w.Write(block);
            w.Write(0); // TerminalBlock
            File.WriteAllBytes(m_path, ms.ToArray());
        }

        private static uint Set(uint flags, uint bit, bool on) => on ? flags | bit : flags & ~bit;
    }
}
