/*
 * Works out file-system locations for the database code and does small file chores.
 * ThisProjectRoot is the base for the other paths. RetailCamModuleRoot climbs up from it to find a
 * RetailCamModules folder, and RetailCamModulesConfigDirPath adds the config folder to that root,
 * or to C: when a Debug marker file exists. KubernetesEnv reads an environment variable; when it
 * is set, paths switch to forward slashes and the project root replaces the climbed root.
 * WriteToFile builds nested directories and overwrites a file, which CreateRestartServerScript
 * uses to write two Windows batch scripts that restart SQL Server.
 */
using System.Collections.Generic;
using System;
using System.IO;
using Newtonsoft.Json;
using System.Linq;

namespace FensaTix.Database.Helper
{
    public class DatabaseUtility
    {
        static readonly string ProgramPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Local debug mode is turned on only by a marker file named IsLocalDebug.txt in the Debug
        /// folder under the project root; any exception while checking counts as false.
        /// </summary>
        public static bool IsLocalDebug()
        {
            bool returnResult = false;
            try
            {
                if (File.Exists(ThisProjectRoot() + "Debug\\IsLocalDebug.txt"))
                {
                    returnResult = true;
                }
            }
            catch
            {

            }
            return returnResult;
        }

        public static string ThisProjectRoot()
        {
            string path = "";
            try
            {
                // The trailing backslash matters because callers add relative segments such as
                // "Debug\\..." or "Tools\\" directly onto this string.
                path = Directory.GetCurrentDirectory() + "\\";

                if (KubernetesEnv())
                {
                    path = path.Replace("\\", "/");
                }
            }
            catch
            {
                // This fallback removes every "bin" substring and adds no trailing separator.
                path = Environment.CurrentDirectory.Replace("bin", "");
            }
            return path;
        }

        public static string RetailCamModuleRoot()
        {
            string path = "";
            string debugStr = "";
            try
            {
                debugStr += ThisProjectRoot();
                string moduleFolderName = "RetailCamModules";
                int i = 0;
                string levelTxt = "";
                string tempDirPath = "";
                string lastFolderName = "";
                // The loop tries at most three parent levels ("..\\", "..\\..\\", "..\\..\\..\\").
                // It stops early when a parent is itself named RetailCamModules or holds a folder
                // of that name. If neither is found, the third-level parent is returned.
                while (lastFolderName != moduleFolderName && i < 3)
                {
                    try
                    {
                        levelTxt += "..\\";
                        tempDirPath = Path.GetFullPath(Path.Combine(ThisProjectRoot(), levelTxt));
                        lastFolderName = new DirectoryInfo(tempDirPath).Name;

                        // This concatenation relies on the resolved path ending in a separator.
                        // For example, with root C:\a\b\c\, the first pass checks
                        // C:\a\b\RetailCamModules and, if found, returns C:\a\b\RetailCamModules\.
                        if (Directory.Exists(tempDirPath + moduleFolderName))
                        {
                            lastFolderName = moduleFolderName;
                            tempDirPath = tempDirPath + moduleFolderName + "\\";
                        }
                    }
                    catch (Exception) { }

                    i++;
                }
                path = tempDirPath;

                debugStr += path;

                // Under Kubernetes the climbed result is discarded and the project root is used as
                // the module root.
                if (KubernetesEnv())
                {
                    path = ThisProjectRoot();
                }
            }
            catch
            {

            }

            return path;
        }

        public static string RetailCamModulesConfigDirPath()
        {
            string path = "";
            string diskDrive = "";

            // Local debug pins the config folder to the C: drive, giving
            // C:\RetailCamModulesConfig\, whatever the module root is.
            if (IsLocalDebug())
            {
                diskDrive = "C:";
            }
            else
            {
                diskDrive = RetailCamModuleRoot();
            }

            path = diskDrive + "\\RetailCamModulesConfig\\";
            if (KubernetesEnv())
            {
                path = path.Replace("\\", "/");
            }
            return path;
        }
        /// <summary>
        /// Reads a whole file as JSON and deserializes it into a list of T or a single T. The new
        /// T() created first is always replaced by the deserializer's result, and file or parse
        /// exceptions reach the caller.
        /// </summary>
        public class ConvertFileContentToObjects<T> where T : new()
        {
            public List<T> MapContentToObjects(string FilePath)
            {
                List<T> objects = new List<T>();

                using (StreamReader r = new StreamReader(FilePath))
                {
                    string json = r.ReadToEnd();
                    objects = JsonConvert.DeserializeObject<List<T>>(json);
                }
                return objects;
            }

            public T MapContentToObject(string FilePath)
            {
                T obj = new T();

                using (StreamReader r = new StreamReader(FilePath))
                {
                    string json = r.ReadToEnd();
                    obj = JsonConvert.DeserializeObject<T>(json);
                }
                return obj;
            }
        }

        public static bool KubernetesEnv()
        {
            var returnResult = false;
            try
            {
                // The variable must be non-empty and parse with Convert.ToBoolean ("true"/"false",
                // any case). Other text throws FormatException, which is caught and gives false.
                if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("KubernetesEnv")) && Convert.ToBoolean(Environment.GetEnvironmentVariable("KubernetesEnv")))
                {
                    returnResult = true;
                }
            }
            catch (Exception)
            {
            }
            return returnResult;
        }

        public static void CreateDirectoryIfNotExists(string directoryFilepath)
        {
            if (!Directory.Exists(directoryFilepath))
                Directory.CreateDirectory(directoryFilepath);
        }

        public static void CreateMultipleDirectoryIfNotExists(string directoryFilepath)
        {
            string path = "";
            // Splitting only on backslashes means a path with only forward slashes is handled as
            // one segment. Empty segments from doubled or trailing backslashes are skipped.
            string[] directories = directoryFilepath.Split('\\').ToList().ToArray();
            foreach (string directory in directories)
            {
                if (!string.IsNullOrEmpty(directory))
                {
                    // Each level is created in turn as a growing prefix, e.g. "C:\a\b\" creates
                    // "C:\", then "C:\a\", then "C:\a\b\".
                    path = path + directory + "\\";
                    CreateDirectoryIfNotExists(path);
                }
            }
        }
        public static void DeleteFileIfExists(string filepath)
        {
            if (File.Exists(filepath))
                File.Delete(filepath);
        }
        public static string WriteToFile(string filename, string fileContent, string fileExtension, string directory)
        {
            CreateMultipleDirectoryIfNotExists(directory);
            // The directory must already end in a separator, because filename is appended
            // directly.
            string filepath = directory + filename + "." + fileExtension;

            // Deleting first, then appending, turns AppendText into a full overwrite, so old
            // content never survives.
            DeleteFileIfExists(filepath);
            using (var sw = File.AppendText(filepath))
            {
                sw.Write(fileContent);
            }
            return filepath;
        }
        /// <summary>
        /// These names are public and static but not readonly, so callers may change them.
        /// </summary>
        public static string RestartSQLServerScriptName = "restart-sqlserver";
        public static string ForceStopSQLServerScriptName = "force-stop-exe";
        /// <summary>
        /// Returns true only if both scripts were written; any exception is swallowed and gives
        /// false.
        /// </summary>
        public static bool CreateRestartServerScript()
        {
            bool returnResult = false;
            try
            {
                string batServerFilepath = ThisProjectRoot() + "Tools\\";
                CreateMultipleDirectoryIfNotExists(batServerFilepath);

                string scriptTxt = "";

                scriptTxt += "@echo off" + Environment.NewLine;
                scriptTxt += Environment.NewLine;

                // The "net start" output is filtered to the first "SQL Server (instance)" line and
                // read via set /p. The lines below remove "SQL Server", the parentheses and
                // spaces, so "SQL Server (MSSQLSERVER)" becomes "MSSQLSERVER".
                scriptTxt += "net start | findstr /r /i /c:\"^   SQL Server (.*)$\" >> SQLServerInstance.txt" + Environment.NewLine;
                scriptTxt += "set /p InstanceName=<SQLServerInstance.txt" + Environment.NewLine;
                scriptTxt += Environment.NewLine;

                scriptTxt += "set InstanceName=%InstanceName:SQL Server=%" + Environment.NewLine;
                scriptTxt += "set InstanceName=%InstanceName:(=%" + Environment.NewLine;
                scriptTxt += "set InstanceName=%InstanceName:)=%" + Environment.NewLine;
                scriptTxt += Environment.NewLine;

                scriptTxt += "set InstanceName=%InstanceName: =%" + Environment.NewLine;
                scriptTxt += Environment.NewLine;

                // This literal must match ForceStopSQLServerScriptName, and both scripts go in the
                // same Tools folder so the relative call resolves.
                scriptTxt += "call force-stop-exe.bat sqlservr.exe" + Environment.NewLine;
                scriptTxt += Environment.NewLine;

                // The five-second wait lets the killed process release the service before net
                // start runs again.
                scriptTxt += "timeout 5" + Environment.NewLine;
                scriptTxt += "net start %InstanceName%" + Environment.NewLine;
                scriptTxt += "IF EXIST SQLServerInstance.txt DEL /F SQLServerInstance.txt" + Environment.NewLine;
                DatabaseUtility.WriteToFile(RestartSQLServerScriptName, scriptTxt, "bat", batServerFilepath);


                string scriptTxt2 = "";

                scriptTxt2 += "@echo off" + Environment.NewLine;
                scriptTxt2 += Environment.NewLine;

                scriptTxt2 += "if \"%1\"==\"\" echo No EXE name is given & exit /b" + Environment.NewLine;
                scriptTxt2 += "set exeName=%1" + Environment.NewLine;
                scriptTxt2 += Environment.NewLine;

                scriptTxt2 += "set pid=" + Environment.NewLine;
                // tasklist in CSV format puts the PID in the second comma-separated column, and
                // %%~a removes its quotes.
                scriptTxt2 += "for /f \"tokens=2 delims=,\" %%a in ('tasklist /FI \"IMAGENAME eq %exeName%\" /NH /FO CSV') do set pid=%%~a" + Environment.NewLine;
                scriptTxt2 += "if \"%pid%\"==\"\" echo No PID found or not running & exit /b" + Environment.NewLine;
                scriptTxt2 += "echo The PID is %pid%" + Environment.NewLine;
                scriptTxt2 += "taskkill /f /pid %pid%" + Environment.NewLine;
                DatabaseUtility.WriteToFile(ForceStopSQLServerScriptName, scriptTxt2, "bat", batServerFilepath);

                returnResult = true;
            }
            catch
            {

            }
            return returnResult;
        }

    }
}
