using System;
using System.IO;

namespace bc2_fov
{
    class WriteFov
    {
        public void Fov_overwrite(double vFov)
        {
            string vDocDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);  // Get Doc/User My Doc path
            string vFilePath = @"/BFBC2/settings.ini";  // filepath
            string vDirPath = vDocDir + vFilePath;   // C/user/My Doc/BFBC2/settings.ini
            string vTmpPath = @"/BFBC2/settings_backup.ini";   // Temp path
            string vDirTemp = vDocDir + vTmpPath;  // Temp dir path

            // When the settings file is absent, nothing is created.
            if (File.Exists(vDirPath))   // If the file exist
            {
                // Clears a leftover backup from an earlier run before a fresh copy is written.
                if (File.Exists(vDirTemp))   // check temp
                    File.Delete(vDirTemp);   // delete temp file if exist

                try   // try
                {
                    using (StreamReader vReadFile = new StreamReader(vDirPath))   // StreamReader for the settings orginal file
                    using (StreamWriter vWriteFile = new StreamWriter(vDirTemp))  // StreamWriter for the new settings
                    {
                        while (vReadFile.EndOfStream != true)   // While the StreamReader stream not end of the stream
                        {
                            string vSetVal = vReadFile.ReadLine();   // In vSetVal save the current line from the Readfile
                            // Any line containing "Fov" anywhere, case-sensitive, is replaced
                            // whole by Fov=value. If no line matches, no Fov line is added.
                            if (vSetVal.Contains("Fov"))   // If vSetVal contains Fov
                                vWriteFile.WriteLine("Fov={0}", vFov);   // WriteValue vFov setting to WriteFile
                            else                       // Else = if the value not contains Fov
                                vWriteFile.WriteLine(vSetVal);   // Save the other setting/s
                        }
                    }   // Ending the streams

                    // The streams are closed by this point, so both files can be touched. The
                    // original goes first because File.Move fails when the target exists.
                    File.Delete(vDirPath);   // Delete the orginal file
                    File.Move(vDirTemp, vDirPath);   // Move the new file to orginal file path
                    Console.WriteLine("Fov sikeresen átírva                / Fov succesfully overwrited");   // Writeline success
                    System.Threading.Thread.Sleep(1500);  // Timer sleep
                }
                catch (IOException ex)   // catch exception
                {
                    Console.WriteLine(ex.Message);   // Write exception
                }
            }
            else
                Console.WriteLine("A fájl nem létezik                  / The file does not exists");  // Writeline file not exists
        }
    }
}
