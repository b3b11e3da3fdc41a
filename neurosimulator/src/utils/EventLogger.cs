/*
 * Appends timestamped lines to a text file named at construction, optionally prefixed by an
 * identifier from setIdentifier. The Error, Info and Warning methods only choose a caption and
 * pass it on to the two WriteMessage overloads. One overload writes a single line, and the other
 * adds a second detail line. Each call opens, appends to and closes the file, creating it if
 * absent, so no handle is held between writes.
 */
using System;
using System.IO;

namespace neurosimulator.utils
{
    public class EventLogger
    {
        private readonly string FileName;
        private readonly string CRLF = "\r\n";
        private string Identifier = "";
        /// <summary>
        /// Stays empty until setIdentifier is called, so lines then begin directly with the
        /// bracketed timestamp.
        /// </summary>
        private string idstr = "";

        public EventLogger(string filename)
        {
            FileName = filename;
        }

        public void setIdentifier(string identifier)
        {
            Identifier = identifier;
            idstr = identifier + " ";
        }

        public void WriteMessage(string caption, string message)
        {
            string data;
            // Gives, for example, "[local time] WARNING: low memory" ending in CRLF whatever the
            // platform.
            data = idstr + "[" +
                           DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                           "] " + caption + ": " +
                           message + CRLF;
            File.AppendAllText(FileName, data);
        }

        public void WriteMessage(string caption, string message, string detailcaption, string details)
        {
            string data;
            data = idstr + "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " +
                   caption + ": " + message + CRLF;
            // The detail line has no prefix or timestamp, so it reads as a continuation of the
            // line above.
            data = data + detailcaption + ": " + details + CRLF;
            File.AppendAllText(FileName, data);
        }

        public void WriteError(string message)
        {
            WriteMessage("ERROR", message);
        }

        public void WriteError(string message, string details)
        {
            WriteMessage("ERROR", message, "DETAILS", details);
        }

        public void WriteInfo(string message)
        {
            WriteMessage("INFORMATION", message);
        }

        public void WriteInfo(string message, string details)
        {
            WriteMessage("INFORMATION", message, "DETAILS", details);
        }

        public void WriteWarning(string message)
        {
            WriteMessage("WARNING", message);
        }

        public void WriteWarning(string message, string details)
        {
            WriteMessage("WARNING", message, "DETAILS", details);
        }
    }
}
