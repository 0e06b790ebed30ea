/*
 * Runs a configured VBScript against an import file before the file is read. The constructor wraps
 * the user script in a header that declares sFileName (the file path), bAbort and an error flag.
 * It also rewrites the script's error-check lines so that any error sets the flag and ends the
 * script with exit code 1. Run writes the script to a uniquely named temporary .vbs file beside
 * the data file, runs it with cscript and deletes the file afterwards. It reports failure if the
 * script writes anything to standard error or exits non-zero.
 */
using NLog;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace MPImport
{

    /// <summary>
    /// Run returns only Success or Failure; the importer treats both Pending and Failure as a
    /// failed macro.
    /// </summary>
    public enum MacroStatus
    {
        NoneToRun = 0,
        Pending = 1,
        Success = 2,
        Failure = 3
    }

    public class PreProcessScript
    {
        private string macroScript;
        private readonly string filePath;
        private readonly string macroFilePath;
        private readonly string workingDirectory;
        private readonly string macroFileName;
        private readonly ErrorLogging logger;
        private readonly Logger nLogger;
        private bool hasErrors;


        public PreProcessScript(string pMacroScript, string pathToFile, string pImporterName, ErrorLogging logger, Logger nLogger)
        {
            macroScript = pMacroScript;
            this.filePath = pathToFile;
            this.logger = logger;
            this.nLogger = nLogger;

            workingDirectory = Path.GetDirectoryName(this.filePath);
            // The millisecond timestamp keeps temporary script names apart when the same importer
            // runs more than once in a second.
            macroFileName = $"{pImporterName}_{DateTime.Now:yyyy-MM-dd-HH-mm-ss-fff}.vbs";
            macroFilePath = $"{workingDirectory}\\{macroFileName}";

            InjectTempVariables();
        }

        private void InjectTempVariables()
        {
            string eagleMacro = $"Option Explicit{Environment.NewLine}On Error Resume Next{Environment.NewLine}" +
            $"Dim sFileName{Environment.NewLine}Dim bAbort{Environment.NewLine}" +
            $"sFileName = \"{filePath}\"{Environment.NewLine}bAbort = False{Environment.NewLine}";
            string eagleMacroWithErrorCheck = $"Dim scriptErrored{Environment.NewLine}" +
            $"scriptErrored = False{Environment.NewLine}";

            Regex replace = new Regex("Option Explicit", RegexOptions.IgnoreCase);
            // Option Explicit and On Error Resume Next are removed case-insensitively from the
            // user script, because the prepended header declares them once at the top.
            macroScript = replace.Replace(macroScript, string.Empty);
            replace = new Regex("On Error Resume Next", RegexOptions.IgnoreCase);
            macroScript = replace.Replace(macroScript, string.Empty);

            macroScript = eagleMacro + eagleMacroWithErrorCheck + macroScript;

            string errorCheckInject = "If Err.Number <> 0 Then" +
            $"{Environment.NewLine}scriptErrored = True{Environment.NewLine}";
            string exitScriptCheck = $"Set objShell = Nothing{Environment.NewLine}" +
                $"{Environment.NewLine}If scriptErrored = True Then" +
                $"{Environment.NewLine}WScript.Quit(1){Environment.NewLine}End If";
            // Both Replace calls match case-sensitively, so only exactly spelled lines get the
            // injected flag set or the exit check.
            macroScript = macroScript.Replace("If Err.Number <> 0 Then", errorCheckInject);
            macroScript = macroScript.Replace("Set objShell = Nothing", exitScriptCheck);
        }

        public MacroStatus Run()
        {
            MacroStatus status;
            try
            {
                nLogger?.Trace("About to run PreProcess Script");
                WriteMacroToFile();
                Process p = new Process();
                p.StartInfo.FileName = "cscript";
                p.StartInfo.WorkingDirectory = workingDirectory;

                // Quoted so a script name that holds spaces reaches cscript as one argument; it
                // resolves against the working directory set above.
                p.StartInfo.Arguments = "\"" +macroFileName+ "\"";

                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.RedirectStandardError = true; // Read errorss from process
                p.StartInfo.UseShellExecute = false;
                p.ErrorDataReceived += ErrorHandler;
                p.Start();
                p.BeginErrorReadLine();
                // hasErrors is read only after WaitForExit, which also waits for the asynchronous
                // stderr handler to finish.
                p.WaitForExit();
                nLogger?.Trace("Finished running PreProcess Script");

                if (hasErrors)
                {
                    status = MacroStatus.Failure;
                }
                else
                {
                    // Any line on standard error counts as failure even when the exit code is 0.
                    status = p.ExitCode == 0 ? MacroStatus.Success : MacroStatus.Failure;
                }
                p.Close();
            }
            finally
            {
                // Delete temp file
                DeleteMacroFile();
            }

            return status;
        }

        private void ErrorHandler(object sendingProcess, DataReceivedEventArgs errorLine)
        {
            //errorLine.Data contains the error...
            if (string.IsNullOrEmpty(errorLine?.Data))
            {
                // A null line marks the end of the redirected stream; empty lines are not treated
                // as errors.
                return;
            }
            logger.LogMessageToDB("PreProcessMacro Error: " + errorLine.Data);
            nLogger?.Error("PreProcessMacro Error: " + errorLine.Data);

            hasErrors = true;
        }

        public void WriteMacroToFile()
        {
            // Removes every exact-case On Error Resume Next, including the one in the prepended
            // header, so the written script runs without it.
            File.WriteAllText(macroFilePath, macroScript.Replace("On Error Resume Next", ""));
        }

        public void DeleteMacroFile()
        {
            if (File.Exists(macroFilePath))
            {
                File.Delete(macroFilePath);
            }
        }
    }
}
