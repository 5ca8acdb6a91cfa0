/*
 * Loads window-matching rules from Applications.ini beside the executable and tests patterns
 * against the current foreground window. The static constructor builds the file path and calls
 * loadRules, which fills the shared ApplicationList. isProgramActive compares a pattern with the
 * foreground window's class name and title, which it reads through coredll.dll calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Gyrator2
{
    static class Applications
    {
        /// <summary>
        /// Holds one Application per rule line, in file order; loadRules clears it before
        /// refilling.
        /// </summary>
        internal static ArrayList ApplicationList = new ArrayList();
        internal static string path;

        [DllImport("coredll.dll")]
        internal static extern IntPtr GetForegroundWindow();

        [DllImport("coredll.dll")]
        static extern Int32 GetWindowText(IntPtr hWnd, StringBuilder text, Int32 count);

        [DllImport("coredll.dll")]
        internal static extern int GetClassName(IntPtr hWnd, StringBuilder buf, int nMaxCount);

        [DllImport("coredll.dll", EntryPoint = "FindWindowW", SetLastError=true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Runs on first use of the class, so a missing or malformed rule file surfaces as a
        /// TypeInitializationException.
        /// </summary>
        static Applications()
        {
            path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\Applications.ini";
            loadRules();
        }

        internal static void loadRules()
        {
            StreamReader ruleFile = null;
            try
            {
                ApplicationList.Clear();
                ruleFile = new StreamReader(path);
                while (!ruleFile.EndOfStream)
                {
                    string line = ruleFile.ReadLine();
                    // Only the first two comma-separated fields are kept. A line without a comma
                    // throws IndexOutOfRangeException, which is rethrown after the reader is
                    // closed, leaving the list partly filled.
                    string[] rule = line.Split(',');
                    ApplicationList.Add(new Application(rule[0], rule[1]));
                }
                ruleFile.Close();
            }
            catch
            {
                if (ruleFile != null) ruleFile.Close();
                throw;
            }
        }

        /// <summary>
        /// The "&lt;*&gt;" marker may sit at the start, the end or both, and every occurrence is
        /// removed to get the text to match. A match on either the class name or the title counts:
        /// "&lt;*&gt;Notepad" becomes "Notepad" and is true when either string ends with it.
        /// </summary>
        internal static bool isProgramActive(string p)
        {
            string wildcard = "<*>";
            bool wildcardStart = p.StartsWith(wildcard);
            bool wildcardEnd = p.EndsWith(wildcard);
            string programName = p.Replace(wildcard, "");

            if (wildcardStart)
            {
                if (wildcardEnd)
                {
                    // Contains
                    if (getForegroundWindowClassName().Contains(programName) || getForegroundWindowTitle().Contains(programName))
                    {
                        return true;
                    }
                    return false;
                }
            } 
            // Here wildcardStart is set only when the end marker is absent, since the both-ends
            // case has already returned.
            if (wildcardStart)
            {
                // Ends with
                if (getForegroundWindowClassName().EndsWith(programName) || getForegroundWindowTitle().EndsWith(programName))
                {
                    return true;
                }
                return false;
            }
            
            if (wildcardEnd)
            {
                // Starts with
                if (getForegroundWindowClassName().StartsWith(programName) || getForegroundWindowTitle().StartsWith(programName))
                {
                    return true;
                }
                return false;
            }

            // regular string
            if (getForegroundWindowClassName().Equals(p) || getForegroundWindowTitle().Equals(p))
            {
                return true;
            }
            return false;
        }

        internal static string getForegroundWindowClassName()
        {
            // The capacity of 256 is passed as the character limit, so longer names come back
            // truncated.
            StringBuilder classNameText = new StringBuilder(256);
            GetClassName(GetForegroundWindow(), classNameText, classNameText.Capacity);
            return classNameText.ToString();
        }

        internal static string getForegroundWindowTitle()
        {
            StringBuilder windowTitleText = new StringBuilder(256);
            // A zero length, meaning no title or a failed call, yields the empty string.
            if ((GetWindowText(GetForegroundWindow(), windowTitleText, windowTitleText.Capacity)) > 0)
            {
                return windowTitleText.ToString();
            }
            return "";
        }
        /// <summary>
        /// One rule line, holding the first field as Title and the second as Detail.
        /// </summary>
        internal class Application
        {
            internal string Title;
            internal string Detail;

            internal Application(string Title, string Detail)
            {
                this.Title = Title;
                this.Detail = Detail;
            }
        }
    }
}
