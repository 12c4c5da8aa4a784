using System;
using System.Windows.Forms;

namespace bc2_fov
{
    class Program
    {
        private static void Piros(){ Console.ForegroundColor = ConsoleColor.Red; }   // WriteLine Red formating
        private static void Feher(){ Console.ForegroundColor = ConsoleColor.White; }   // WriteLine White formating
        private static void Kiir(string a){ Console.WriteLine(a); }   // Console.WriteLine method

        static void Main(string[] args)
        {
            int vStart;   double vGameResX,vGameResY,vFov;     // Variables
            string vChoice; const double vRad = Math.PI,vDegree = 180;   // Constants & vars

            Console.Title = "Battlefield Bad Company 2 Fov Calculator/Writer - By ExampleAuthor";   // Title
            Console.SetWindowSize(80, 19);  if (Environment.OSVersion.Platform == PlatformID.Win32NT) Console.SetBufferSize(80, 19);   // Console size, buffer on Windows only
            Feher();   // Writeline formating to White
            string vSetTxt = "Ezzel a programmal a BC2 Fov-ot     /   With this program, you can "; Kiir(vSetTxt);   // BC2 Fov txt
            vSetTxt = "tudod kikalkulálni, átírni          /   calculate and overwrite BC2's Fov";    Kiir(vSetTxt);   // BC2 Fov txt

            // Fills one full row, 80 stars at the window width set above.
            vStart = 0; while (vStart < Console.WindowWidth) { Console.Write("*"); vStart++; } Console.WriteLine();   // A writeline with a lot of "*"

            vSetTxt = "Jelenlegi képernyő felbontásod:     / Your current screen resolution:";    Kiir(vSetTxt);   // Curr res txt
            // The fixed cursor rows and columns assume the 80×19 window set above and the lines
            // already printed, so adding or removing an output line shifts the layout.
            Piros(); Console.SetCursorPosition(30, 5);   vGameResX = Screen.PrimaryScreen.Bounds.Width;   // Writeline formating to red, vGameResX to curr width
            vGameResY = Screen.PrimaryScreen.Bounds.Height;  Console.Write(vGameResX); Console.Write(" * "); Console.Write(vGameResY);   // Curr screen res
            Feher(); Console.WriteLine(); Console.WriteLine();   // Writeline formating to White, 2 new lines

            vSetTxt = "Kívánt horizontális Fov: (alap:90°) / Desired horizontal Fov :(def:90°)";    Kiir(vSetTxt);   // Desired Fov txt
            Console.SetCursorPosition(29, 8);  Feher();   Console.Write("Fov: ");   // Set curspos, Writeline formating to White
            // Empty or non-numeric input keeps the 90 default, and parsing follows the current
            // culture's decimal separator.
            Piros(); vFov = 90;  double vParsed; if (double.TryParse(Console.ReadLine(), out vParsed)) vFov = vParsed;   // Writeline formating to Red, Get desired Fov from user, string2double, default 90
            var vRadian = vFov * vRad / vDegree;   // Milyen radiánban van a Fov /How many radians is the Fov
            // Converts horizontal to vertical Fov at the screen's aspect ratio: vert =
            // 2·atan(tan(h/2)·H/W). At 1920×1080 and 90°, tan(45°)=1, times 0.5625, atan gives
            // 29.36°, doubled 58.72°.
            var vVertRadian = 2 * Math.Atan(Math.Tan(vRadian / 2) * (vGameResY / vGameResX));   // Calculate vFov setting
            // Rounds up to a whole degree, so 58.72 becomes 59 and the written value never falls
            // below the exact one.
            var vVertFov = vVertRadian / vRad * vDegree;   vVertFov = Math.Ceiling(vVertFov);   // Radian to degree, vVertFov = Ceiling(vVertFov)
            Console.WriteLine(); Feher();  // 1 new line

            vSetTxt = "Kikalkulált függőleges látómező     / Calculated vertical Fov setting:";    Kiir(vSetTxt);   // vFov setting txt
            vSetTxt = "értéke:                             /";    Kiir(vSetTxt);   // vFov setting txt
            Feher();   Console.SetCursorPosition(29, 12);  Console.Write("vFov: ");  // Write formating White, Set cursor pos, vFov txt
            Piros();   Console.WriteLine(vVertFov); Console.WriteLine();  // Write vVertFov formmating to red, 1 new line

            Feher();  // White writeline
            vSetTxt = "Szeretnéd felülírni a Fovot?        / Do you want to overwrite Fov?";     Kiir(vSetTxt);   // Setting user choice txt
            Console.Write("Írj be egy 'i'-t, ha szeretnéd      / Write in 'y' if you want it"); Console.SetCursorPosition(34, 16);    // Write, Set curspos
            Piros();  vChoice = Console.ReadLine();   // Write formating to red, Get user choice
            Console.ForegroundColor = ConsoleColor.Yellow;   // Write formating to yellow
            // Matching is exact and case-sensitive, so "Y" or " y" leaves the file unchanged; 'i'
            // answers the Hungarian prompt.
            if (vChoice == "y" || vChoice == "i")   // If the user choice == i or y
            {
                var vFwriter = new WriteFov();   // Create object
                vFwriter.Fov_overwrite(vVertFov);  // Fov_overwrite
            }
            else   // else
            {
                Console.WriteLine("Hello                               / Bye");   // Writeline
                System.Threading.Thread.Sleep(1500);   // Timer sleep
            }
        }
    }
}
