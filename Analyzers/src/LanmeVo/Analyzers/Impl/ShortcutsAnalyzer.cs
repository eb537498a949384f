/*
 * Searches every logical drive breadth first for .lnk files whose target names no existing file or
 * folder, and on fix deletes those shortcut files. process queues the subfolders that are not
 * reparse points, reads each shortcut through the Windows Script Host shell object, and logs and
 * skips any folder it cannot list. Findings use the shortcut's full path as Key and leave Value
 * null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IWshRuntimeLibrary;

namespace LanmeVo.Analyzers.Impl
{
    public class ShortcutsAnalyzer : AbstractAnalyzer
    {

        public void process(String p)
        {
            Logger.Logger.Log(" > ShortcutsAnalyzer.process()");
            int idx = 0;
            try
            {
                Queue<String> queue = new Queue<String>();
                queue.Enqueue(p);
                while (queue.Count > 0)
                {
                    String curDir = queue.Dequeue();
                    idx++;
                    if (idx % progressStep == 0) Current = curDir;
                    try
                    {
                        // Both listings are taken before any work, so a folder that cannot be
                        // listed is logged and skipped as a whole, including its own shortcuts.
                        String[] subDirs = Directory.GetDirectories(curDir);
                        String[] shortcuts = Directory.GetFiles(curDir, "*.lnk");
                        foreach (String x in subDirs)
                        {
                            // Links to folders are not followed: one can lead back up the tree.
                            if ((System.IO.File.GetAttributes(x) & FileAttributes.ReparsePoint) == 0)
                                queue.Enqueue(x);
                        }
                        foreach (String file in shortcuts)
                        {
                            // A new shell object is made for every shortcut.
                            WshShell shell = new WshShell();
                            IWshShortcut shortcut = shell.CreateShortcut(file) as IWshShortcut;

                            // A shortcut with an empty target path fails both tests and is
                            // reported.
                            if (!System.IO.File.Exists(shortcut.TargetPath) && !Directory.Exists(shortcut.TargetPath))
                            {
                                var outcome = new AnalyserOutcome();
                                outcome.Active = true;
                                outcome.Description = "Link to nowhere:";
                                outcome.Key = shortcut.FullName;
                                // fix uses only Key, the .lnk file itself.
                                outcome.Value = null;
                                addResult(outcome);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Logger.Log(e);
            }
            Logger.Logger.Log(" < ShortcutsAnalyzer.process()");
        }

        public override void routine()
        {
            // Each root, such as C:\, is walked in turn; a drive with no media fails at its first
            // listing, and that is logged.
            String[] arr = Environment.GetLogicalDrives();
            foreach (String drive in arr)
            {
                process(drive);
            } 
        }

        public override String Name
        {
            get
            {
                return "Program Shortcuts";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > ShortcutsAnalyzer.fix()");
            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        // Only the .lnk file is removed; File.Delete does not throw when the file
                        // is already gone, so such a finding is still marked fixed.
                        System.IO.File.Delete(o.Key);
                        o.IsFixed = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            Logger.Logger.Log(" < ShortcutsAnalyzer.fix()");
        }

    }
}
