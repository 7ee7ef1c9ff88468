using System;
using System.Windows.Forms;
using Ifc;
using System.IO;

namespace IfcRooms
{
    static class Program
    {
        public static string name = "Spider";
        /// <summary>
        /// Static fields initialize in text order, so name must stay declared above this line or
        /// ifcName would be built from null.
        /// </summary>
        public static string ifcName = name + " Hotel-Interface";
        
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!System.IO.File.Exists(IfcSettings.settingsFile))
            {
                //Programmeinstellungen konnten nicht gefunden werden. Die IFC kann nicht weiter gestartet werden!
                MessageBox.Show("Die Datei mit den Programmeinstellungen wurde nicht gefunden. Preiscodes konnten nicht geladen werden. Bitte wenden sie sich an den Support.", ifcName);
                IfcLog.WriteLog(IfcSettings.logFile, "Die Datei: " + IfcSettings.settingsFile + " ist nicht vorhanden!");
                CloseApplication();
            }
            else
            {
                if (IfcNet.DnsTestOK(IfcSettings.dnsTestName)) //DNS Test in den Netzwerkeinstellungen prüfen
                {
                    // Settings are read only after the DNS test passes, so Start relies on this
                    // call having filled ifcPath and logFile.
                    IfcSettings.setConfiguration(IfcSettings.settingsFile);
                    Start();
                }
                else
                {
                    MessageBox.Show("Sie haben zur Zeit keine Internetverbindung. Überprüfen sie bitte ihren Internetanschluss.", ifcName);
                    CloseApplication();

                }
             
            }
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        private static void CloseApplication(int exitCode = 1)
        {
            // Main calls this before Application.Run, so no message loop exists yet and the
            // process ends through Environment.Exit with exitCode: 0 after a successful fetch, else 1.
            if (Application.MessageLoop)
            {
                // WinForms app
                Application.Exit();
            }
            else
            {
                // Console app
                System.Environment.Exit(exitCode);
            }
        }


       

        private static void Start()
        {
            //Zimmerinformationen werden abgerufen und im IFC-Pfad gespeichert
            string ehoURL = IfcSettings.otaURL ?? "https://extranet.hotel-spider.com/shared/ota/2009A/OTA_HotelDescriptiveInfo.php";
            string soFilePath=IfcSettings.ifcPath;
            string resultFile="";
            try
            {
               
                string otaRQstr = IfcOTAMessage.OTA_HotelDescriptiveInfoRQ();
                resultFile= IfcNet.SendRQandGetRS(otaRQstr, ehoURL, IfcSettings.logFile);
                // The file name is appended without a separator, so ifcPath has to end with one.
                // The cached copy keeps the last answer for when the connection drops.
                File.WriteAllText(soFilePath + "IfcRoomsInfo.info", resultFile);//Zwischenspeichern, falls Internet unterbrochen wird
                MessageBox.Show("Aktuelle Zimmerinformationen wurden erfolgreich geladen.",ifcName);
               
            }
           
            catch (Exception e)
            {
                IfcLog.WriteLog(IfcSettings.logFile,e);               
                MessageBox.Show("Ein Problem beim Empfang der Zimmerinformationen ist aufgetreten.", ifcName);
                // Environment.Exit ends the process here, so the final CloseApplication below runs
                // only after a successful fetch.
                CloseApplication();
            }
            CloseApplication(0);
        }
    }
}
