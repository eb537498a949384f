/*
 * Builds and uploads a diagnostic report. Send first writes a system snapshot to the logger: OS,
 * bitness, versions of selected loaded assemblies, registration state, running processes,
 * installed software, and the output of schtasks and sc. It then zips the per-user LanmeVo Logs
 * folder into a timestamped archive and posts it to a fixed URL. It tells the user whether the
 * archive was built and uploaded. GetSilentOutput runs the external tools with no console window
 * and captures their standard output as text.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using FolderZipper;
using Microsoft.Win32;
using Analyzers;

namespace LanmeVo.BLL
{
   /// <summary>
   /// Stateless apart from the upload address, so every member is static and Send can be called
   /// without setup.
   /// </summary>
   public  class LogSender
    {
       /// <summary>
       /// Upload endpoint used by Send; the archive is posted to it as a multipart file field.
       /// </summary>
       private static string LOG_SENDING_URL = "http://reports.example/diagnostic_report.php";

       /// <summary>
       /// Call a proccess silently and retrieve the output. This is useful when we make schtasks call and need the output 
       /// but we don't want to show to the user a cmd window
       /// </summary>
       /// <param name="ApplicationPath">The application path</param>
       /// <param name="ApplicationArguments">The argumetns that we give to the call</param>
       public static string GetSilentOutput(string ApplicationPath, string ApplicationArguments)
       {
           // Stdout is redirected and read to the end before WaitForExit, so a child that fills
           // the pipe buffer cannot block while this side is waiting for it to exit. Standard
           // error is not captured, so error text from the tool is not part of the result.
           Process p = new Process();
           p.StartInfo.FileName = ApplicationPath;
           p.StartInfo.Arguments = ApplicationArguments;
           p.StartInfo.UseShellExecute = false;
           p.StartInfo.CreateNoWindow = true;
           p.StartInfo.RedirectStandardOutput = true;
           p.Start();

           string output = p.StandardOutput.ReadToEnd();
           p.WaitForExit();
           p.Close();
           return output;
       }

       /// <summary>
       /// Retrieves a system tasks list
       /// </summary>
       public static string TasksInfo()
       {
           // Captures the scheduled task list as plain text, which LogSystemInfo writes into the
           // Scheduler section.
           return GetSilentOutput("schtasks.exe", "/Query");
       }

       /// <summary>
       /// Retrieves the task scheduler service state
       /// </summary>
       public static string ServicesInfo()
       {
           // Captures the extended state of the Task Scheduler service (Schedule) for the Services
           // section.
           return GetSilentOutput("sc.exe", "queryex Schedule");
       }

       /// <summary>
       /// Logs system info
       /// </summary>
       private static void LogSystemInfo()
       {
           // Turns logging on so the snapshot is written even when logging was disabled. It is
           // never switched back off here.
           Logger.Logger.Enabled = true;
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("*                           SYSTEM INFO                              *");
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log(Environment.OSVersion.VersionString);
           // Pointer size gives the bitness of this process: 8 bytes times 8 gives "64 bit", 4
           // bytes gives "32 bit".
           Logger.Logger.Log("" + IntPtr.Size * 8 + " bit");
           Logger.Logger.Log("Version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()); // getting version from the dlls
           Logger.Logger.Log("Logged User: " + System.Environment.UserName); // getting logged user
           Logger.Logger.Log("Application Data Folder: " + System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\LanmeVo\Logs\");
           Logger.Logger.Log("Run from: " + Application.ExecutablePath);

           System.Reflection.Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
           // Display each loaded assembly and its version.
           foreach (System.Reflection.Assembly a in assemblies)
           {
               // Assembly simple names are compared exactly and case-sensitively, so only loaded
               // assemblies with exactly these names get a version line.
               string[] logged_dlls = new string[] { "PCheckbox", "Logger", "Analyzers" }; // dlls that we want to check them version

               foreach (string dll in logged_dlls)
               {
                   if (a.GetName().Name == dll)
                   {
                       Logger.Logger.Log(dll + " DLL Version: " + a.GetName().Version.ToString()); // getting version from the dlls
                   }
               }
           }

           // Starts false, so any exception from the registry read or the serial check falls
           // through to "not registered".
           bool registered = false;
           try
           {
               // checking if registered or not
               RegistryKey key = global::Analyzers.LanmeVo.Utils.RegistryUtil.GetKey(@"HKLM\SOFTWARE\LanmeVo");
               string SerialKey = (string)key.GetValue(@"SerialKey");
               if (Log.check(SerialKey))
               {
                   registered = true;
               }
               if (registered == true)
               {
                   Logger.Logger.Log("Application is registered");
               }
           }
           catch (Exception)
           {

           }

           if (registered == false)
           {
               Logger.Logger.Log("Application is not registered");
           }


           // log all running processes
           Process[] processlist = Process.GetProcesses();
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("*                        Process List: ");
           Logger.Logger.Log("**********************************************************************");
           foreach (Process theprocess in processlist)
           {
               Logger.Logger.Log(String.Format("Process: {0} ID: {1}", theprocess.ProcessName, theprocess.Id));
               // Each Process handle is disposed right after its name and id are logged.
               theprocess.Dispose();
            
           }


           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("*                      Installed Software: ");
           Logger.Logger.Log("**********************************************************************");
           RegistryKey uninstallKey;

           // search in: LocalMachine
           string uninstallPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
           uninstallKey = Registry.LocalMachine.OpenSubKey(uninstallPath);
           using (uninstallKey)
           {
               // Lists only the machine-wide uninstall key in the registry view of this process,
               // not per-user entries.
               foreach (String keyName in uninstallKey.GetSubKeyNames())
               {
                   using (RegistryKey subkey = uninstallKey.OpenSubKey(keyName))
                   {
                       // Errors are caught per entry, so one unreadable subkey does not stop the
                       // rest of the listing.
                       try
                       {
                           // Entries without a DisplayName are skipped. A missing InstallLocation
                           // is still listed, marked as unknown.
                           if (subkey.GetValue("DisplayName") != null)
                           {
                               if (subkey.GetValue("InstallLocation") == null)
                                   Logger.Logger.Log("  " + subkey.GetValue("DisplayName") + " - Install path not known\n");
                               else
                                   Logger.Logger.Log("  " + subkey.GetValue("DisplayName") + " - " + subkey.GetValue("InstallLocation") + "\n");
                           }
                       }
                       catch (Exception)
                       {
                       
                       }
                   }
               }
           }

           // Log Task Scheduler
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("*                      Scheduler: ");
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log(TasksInfo());


           // Log Services
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("*                      Services: ");
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log(ServicesInfo());


           // closing secitons
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("**********************************************************************");
           Logger.Logger.Log("**********************************************************************");
       }

       /// <summary>
       /// Sends the results to the server
       /// </summary>
        public static void Send()
        {

            //Log the system info
            LogSystemInfo();

            bool ok = false;
            string sourcePath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\LanmeVo\Logs\";
            // The name has the form year_month_day__hour_minute_second_millisecond.zip with no
            // zero padding. For example, hour 9, minute 5, second 7 and 30 ms gives "9_5_7_30".
            string fname = System.DateTime.Today.Date.Year + "_" + System.DateTime.Today.Date.Month + "_" + System.DateTime.Today.Date.Day + "__" + System.DateTime.Now.TimeOfDay.Hours + "_" + System.DateTime.Now.TimeOfDay.Minutes + "_" + System.DateTime.Now.TimeOfDay.Seconds + "_" + System.DateTime.Now.TimeOfDay.Milliseconds + ".zip";
            RegistryKey key = global::Analyzers.LanmeVo.Utils.RegistryUtil.GetKey(@"HKLM\SOFTWARE\LanmeVo");
            string SerialKey = (string)key.GetValue(@"SerialKey");
            // When Log.check accepts the stored serial key, that key is placed in front of the
            // file name.
            if (Log.check(SerialKey))
            {
                fname = SerialKey + "_" + fname;
            }
            // If the Logs folder does not exist, no archive is made, the check below fails, and
            // the error message is shown.
            if (System.IO.Directory.Exists(sourcePath))
            {
                ZipUtil.ZipFiles(sourcePath, fname, null);
            }
            // The archive is looked for inside the Logs folder itself, under the same name passed
            // to ZipFiles.
            if (System.IO.File.Exists(sourcePath + fname))
            {
                try
                {
                    NameValueCollection nvc = new NameValueCollection();
                    CookieContainer cookieContainer = new CookieContainer();

                    // Sends the zip as form field "logfile" with a zip content type, no extra form
                    // fields and a fresh cookie container.
                    Uploader.UploadFileEx(sourcePath + fname, LOG_SENDING_URL, "logfile", "application/x-zip-compressed", nvc, cookieContainer);
                    // The local archive is deleted only after the upload returns without throwing.
                    // ok is set after the delete, so a failed delete also reports an error.
                    System.IO.File.Delete(sourcePath + fname);
                    ok = true;
                }
                catch (System.Exception)
                {

                }
            }

            // ok stays false if the folder was missing, no archive appeared, or the upload or
            // delete threw.
            if (ok == true)
            {
                new RDMessageBox().show("Success", "Diagnostic report was successfully submitted!");
            }
            else
            {
                new RDMessageBox().show("Error", "There was an error sending diagnostic report. Please check your Internet connection or try again later");
            }
        }
    }
}
