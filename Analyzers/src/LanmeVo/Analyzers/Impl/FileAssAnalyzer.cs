/*
 * Flags file-extension registrations under HKCR whose ProgID's shell\open\command names a quoted
 * executable that exists neither at that path nor in the system directory. routine() follows each
 * extension to its ProgID, then to the open command, then to the executable path, and records a
 * finding through addResult, keyed by the extension key. Errors for one extension are logged and
 * the scan moves on to the next. fix() later deletes the key of every Active finding.
 */
using System;
using System.IO;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{

    public class FileAssAnalyzer : AbstractAnalyzer
    {

        public override void routine()
        {
            Logger.Logger.Log(" > FileAssAnalyzer.routine()");
            // The HKCR root serves both to list the extensions and to open each ProgID key by its
            // bare name.
            RegistryKey key = RegistryUtil.GetKey(@"HKCR");
            // idx is only incremented for ProgIDs that have their own key, so Current changes on
            // every tenth such ProgID, not every tenth extension.
            int idx = 0;
            foreach (String sub_key_name in key.GetSubKeyNames())
            {
                try
                {
                    // Only extension keys, those starting with '.', are checked. The default value
                    // of each names the ProgID.
                    if (sub_key_name[0] != '.')
                        continue;
                    // isError turns true only after the executable lookup fails; an exception in
                    // the inner try leaves it false, so no finding is raised for that extension.
                    bool isError = false;
                    String progId = (String)key.OpenSubKey(sub_key_name).GetValue("");
                    // An extension with no default value, or an empty one, names no ProgID and is
                    // never flagged.
                    if (progId != null && progId != "")
                    {
                        try
                        {
                            // A ProgID that has no key of its own is skipped rather than reported.
                            if (key.OpenSubKey(progId) == null)
                                continue;
                            // For a ProgID "txtfile" this opens HKCR\txtfile\shell\open\command;
                            // when that key is missing, no finding is raised.
                            RegistryKey subkey = RegistryUtil.GetKey(@"HKCR\" + progId + @"\shell\open\command");
                            idx++;
                            if (idx % progressStep == 0) Current = subkey.ToString();
                            if (subkey != null)
                            {
                                String command = (String)subkey.GetValue("");
                                // The "%1" argument is removed first. For example, "\"C:\p.exe\"
                                // \"%1\"" becomes "\"C:\p.exe\" ".
                                if (command.Contains("\"%1\""))
                                {
                                    command = command.Remove(command.IndexOf("\"%1\""));
                                }
                                // A bare %1 with no quotes is cut the same way, so "\"C:\p.exe\"
                                // %1" becomes "\"C:\p.exe\" ".
                                if (command.Contains("%1"))
                                {
                                    command = command.Remove(command.IndexOf("%1"));
                                }
                                // On an empty command, indexing the first character throws; the
                                // inner catch logs it and isError stays false.
                                if (command[0] == '"')
                                {
                                    // Takes the text between the first pair of quotes, so
                                    // "\"C:\p.exe\" " gives "C:\p.exe". Commands that are not
                                    // quoted are skipped and never reported.
                                    command = command.Substring((command.IndexOf('"')) + 1, command.IndexOf('"', 1) - 1);
                                }
                                else
                                    continue;
                                // The second lookup lets a bare file name count as present when it
                                // sits in the system directory.
                                if (!File.Exists(command) && !File.Exists(Environment.SystemDirectory + "\\" + command))
                                    isError = true;
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Logger.Log(e);
                        }
                    }
                    if (isError)
                    {
                        var outcome = new AnalyserOutcome();
                        outcome.Active = true;
                        outcome.Description = "Error with program association:";
                        // The key reported is the extension key. fix() deletes that key, which
                        // removes the association entirely.
                        outcome.Key = key.OpenSubKey(sub_key_name).Name;
                        // The ProgID is kept only for display; fix() uses Key alone.
                        outcome.Value = progId;
                        outcome.IsFixed = false;
                        addResult(outcome);
                    }
                }
                catch (Exception e)
                {
                    // This outer catch covers failures while opening the extension key itself, so
                    // one broken extension does not end the loop.
                    Logger.Logger.Log(e);
                }
            }
            Logger.Logger.Log(" < FileAssAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                return "File Associations";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > FileAssAnalyzer.fix()");
            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        // IsFixed is set only after the delete returns, so a failed delete leaves
                        // the finding unfixed, and ignoreErrors can still store it.
                        RegistryUtil.DeleteKey(o.Key);
                        o.IsFixed = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            Logger.Logger.Log(" < FileAssAnalyzer.fix()");
        }

    }

}
