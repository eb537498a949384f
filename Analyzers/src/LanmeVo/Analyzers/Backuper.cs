/*
 * Saves registry subtrees to text files and writes them back. newBackup makes a folder named after
 * the current time under the roaming application data LanmeVo\Backups folder and resets the file
 * counter. Each later backup call writes one numbered .rdb file into that folder, so newBackup has
 * to run before backup because currentBackupDir starts empty. restore replays every file in a
 * folder through readKey, and remove deletes a backup folder with its contents. All of this state
 * is static and shared by every caller.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers
{
    public class Backuper
    {
        private static String currentBackupDir = "";
        private static String backupsDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LanmeVo\\";
        private static int idx = 0;

        public static void newBackup()
        {
            /*
             * Create a unique directory in AppData\Roaming\LanmeVo directory,
             * each time backup function is being launched
             */
            currentBackupDir = backupsDir + "Backups/" + System.DateTime.Now.ToString().Replace(" ", "_").Replace("/", "-").Replace("\\", "-").Replace(":", "-");
            // The folder name is DateTime.Now in the current culture's format, with spaces turned
            // into underscores and slashes, backslashes and colons turned into hyphens, so it is a
            // valid folder name.
            Directory.CreateDirectory(currentBackupDir);
            idx = 0;
        }

        public static void backup(String strRegistrySection)
        {
            // idx names the file before it is incremented, so the first file after newBackup is
            // 0.rdb, then 1.rdb.
            using (TextWriter tw = new StreamWriter(currentBackupDir + @"\" + idx + ".rdb"))
            {
                idx++;
                writeKey(strRegistrySection, tw);
            }
        }

        /// <summary>
        /// Reads records in the layout writeKey writes: a key path line, a value count, then for
        /// each value its name, a kind line and data lines, then a child count and the child
        /// records. Each call loops until the end of the file, so the first nested call reads every
        /// remaining record in order. The later calls for the other children then meet the end of
        /// the file and return, and every record is still applied once, in file order.
        /// </summary>
        private static void readKey(TextReader tr)
        {
            String name;
            while ((name = tr.ReadLine()) != null)
            {
                // The key is created even when it has no values, so empty keys come back too.
                RegistryUtil.CreateKey(name);
                int value_count = Int32.Parse(tr.ReadLine());
                for (int i = 0; i < value_count; i++)
                {
                    // A writable handle is opened and closed again for every value.
                    RegistryKey key = RegistryUtil.GetWritableKey(name);
                    String value = tr.ReadLine();
                    String typ = tr.ReadLine();
                    RegistryValueKind typekind = RegistryValueKind.Unknown;
                    if (RegistryValueKind.Binary.ToString() == typ)
                    {
                        typekind = RegistryValueKind.Binary;
                        // Binary data is a byte count followed by one decimal byte per line, e.g.
                        // 2, 10, 255 for the bytes 0A FF.
                        int count = Int32.Parse(tr.ReadLine());
                        Byte[] b = new Byte[count];
                        for (int j = 0; j < count; j++)
                        {
                            b[j] = Byte.Parse(tr.ReadLine());
                        }
                        key.SetValue(value, b, typekind);
                    }
                    else if (RegistryValueKind.DWord.ToString() == typ)
                    {
                        typekind = RegistryValueKind.DWord;
                        // DWORD and QWORD are parsed signed, as writeKey writes them.
                        int data = Int32.Parse(tr.ReadLine());
                        key.SetValue(value, data, typekind);
                    }
                    else if (RegistryValueKind.QWord.ToString() == typ)
                    {
                        typekind = RegistryValueKind.QWord;
                        long ldata = Int64.Parse(tr.ReadLine());
                        key.SetValue(value, ldata, typekind);
                    }
                    else
                    {
                        // Any other kind takes one line of data, or, where a count follows the
                        // kind, that many escaped strings, one a line.
                        String[] kind = typ.Split(' ');
                        // A kind line such as "MultiString 3" means three escaped lines follow; a
                        // plain "String" means one line that is taken as it is.
                        String[] strings = new String[kind.Length > 1 ? Int32.Parse(kind[1]) : 1];
                        for (int j = 0; j < strings.Length; j++)
                        {
                            // Regex.Unescape turns the \\, \r and \n that writeKey wrote back into
                            // a backslash, CR and LF.
                            strings[j] = kind.Length > 1 ? Regex.Unescape(tr.ReadLine()) : tr.ReadLine();
                        }
                        // The count is stripped so that the kind name alone is matched below.
                        typ = kind[0];
                        if (RegistryValueKind.ExpandString.ToString() == typ) typekind = RegistryValueKind.ExpandString;
                        if (RegistryValueKind.MultiString.ToString() == typ) typekind = RegistryValueKind.MultiString;
                        if (RegistryValueKind.String.ToString() == typ) typekind = RegistryValueKind.String;
                        if (RegistryValueKind.Unknown.ToString() == typ) typekind = RegistryValueKind.Unknown;
                        // Only a MultiString takes the whole array; every other kind is given the
                        // first string.
                        key.SetValue(value, typekind == RegistryValueKind.MultiString ? (Object)strings : strings[0], typekind);
                    }
                    key.Close();
                }
                // The child count comes after all of the key's values, as writeKey wrote it.
                int child_count = Int32.Parse(tr.ReadLine());
                for (int i = 0; i < child_count; i++)
                {
                    readKey(tr);
                }
            }
        }

        /// <summary>
        /// Restores registry from the backup files in specified directory.
        /// </summary>
        /// <param name="dir">The directory.</param>
        public static void restore(String dir)
        {
            // Files are replayed in the order Directory.GetFiles returns them, which need not be
            // numeric, so 10.rdb can come before 2.rdb.
            String[] files = Directory.GetFiles(dir);
            foreach (String s in files)
            {
                using (TextReader tr = new StreamReader(s))
                {
                    readKey(tr);
                }
            }
        }

        /// <summary>
        /// Writes the key at the given path, then each subkey depth first by its full name, e.g. a
        /// key with one value and no subkeys gives the path, 1, the value name, its kind line, the
        /// data and 0.
        /// </summary>
        private static void writeKey(String key, TextWriter output)
        {
            RegistryKey currentKey = RegistryUtil.GetKey(key);
            output.WriteLine(key);
            String[] values = currentKey.GetValueNames();
            output.WriteLine(values.Length);
            foreach (String value in values)
            {
                output.WriteLine(value);
                RegistryValueKind typekind = currentKey.GetValueKind(value);
                // Text is kept as stored, with its %variables%. Text that one line can't hold, a
                // MultiString or a value with a line break, has the count of its strings after
                // the kind, and each string follows on a line, with \, CR and LF escaped.
                Object data = currentKey.GetValue(value, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                String[] strings = data as String[] ?? (data is String && ((String)data).IndexOfAny(new[] { '\r', '\n' }) >= 0 ? new[] { (String)data } : null);
                // e.g. a MultiString of two strings writes "MultiString 2", while a one-line
                // String writes just "String".
                output.WriteLine(typekind.ToString() + (strings == null ? "" : " " + strings.Length));
                bool doneWrite = false;
                // Binary, DWord and QWord data are written here, and doneWrite keeps the plain
                // one-line branch below from writing them again.
                switch (typekind)
                {
                    case RegistryValueKind.Binary:
                        Byte[] b = (Byte[])data;
                        output.WriteLine(b.Length);
                        for (int i = 0; i < b.Length; i++)
                        {
                            output.WriteLine(b[i]);
                        }
                        doneWrite = true;
                        break;
                    case RegistryValueKind.DWord:
                        // A DWORD comes back as an Int32, so 0xFFFFFFFF is written as -1.
                        output.WriteLine(((int)data).ToString());
                        doneWrite = true;
                        break;
                    case RegistryValueKind.QWord:
                        output.WriteLine(((long)data).ToString());
                        doneWrite = true;
                        break;
                }
                if (strings != null)
                {
                    foreach (String s in strings)
                    {
                        // The backslash is doubled first, so that a literal backslash followed by
                        // n is not read back as a line break.
                        output.WriteLine(s.Replace(@"\", @"\\").Replace("\r", @"\r").Replace("\n", @"\n"));
                    }
                }
                else if (!doneWrite)
                {
                    // Remaining kinds, such as a one-line String or ExpandString, are written with
                    // ToString on one line.
                    output.WriteLine(data.ToString());
                }
            }
            String[] keys = currentKey.GetSubKeyNames();
            // Each child is opened read-only, written through its full Name and disposed once its
            // subtree is done.
            output.WriteLine(keys.Length);
            foreach (String subkey in keys)
            {
                using (RegistryKey child = currentKey.OpenSubKey(subkey))
                {
                    writeKey(child.Name, output);
                }
            }
            currentKey.Close();
        }

        public static void remove(String dir)
        {
            // Deletes the folder recursively, all .rdb files included.
            Directory.Delete(dir, true);
        }
    }
}
