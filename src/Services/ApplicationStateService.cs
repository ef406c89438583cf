/*
 * Saves window geometry, column widths, three option flags and a short list of recent
 * settings-file paths to an XML file, and reads them back. ReadAppSettingFile starts from fixed
 * defaults, so a missing or unreadable file still gives usable values; it then fills an
 * ApplicationStatus and a history list from the file. WriteAppliSettingFile writes the same values
 * back under <settings><appliset>. Both methods share the tag-name constants below. The writer
 * puts out the exact lowercase "true"/"false" text that the reader compares against. Both swallow
 * every exception, so callers get no sign of failure.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MulSync.Settings;

namespace MulSync.Services
{
    /// <summary>
    /// Holds no fields, so one instance can serve reads and writes in any order.
    /// </summary>
    public class ApplicationStateService
    {
        /// <summary>
        /// The reader and the writer both use these element names, so renaming one stops older
        /// files from reading back. The configfile tags are not here; each method writes them as
        /// literal strings.
        /// </summary>
        private const string FROM_PATH_WIDTH = "frompathwidth";
        private const string TO_PATH_WIDTH = "topathwidth";
        private const string WINDOW_WIDTH = "windowwidth";
        private const string WINDOW_HEIGHT = "windowheight";
        private const string WINDOW_MAXIMIZED = "windowmaximized";
        private const string WINDOW_LEFT = "windowleft";
        private const string WINDOW_TOP = "windowtop";
        private const string STOP_ON_FIRST_ERROR = "stoponfirsterror";
        private const string IGNORE_LESS_2SEC = "ignoreless2sec";
        private const string USE_TRASH = "usetrash";

        /// <summary>
        /// Creates both outputs fresh on every call, so neither is ever null. Each tag is found
        /// with GetElementsByTagName anywhere in the document, so element order and nesting do not
        /// matter. If a tag occurs more than once, every occurrence is processed in document order
        /// and the last accepted one wins. An exception stops the read where it happens, and values
        /// already applied stay.
        /// </summary>
        public void ReadAppSettingFile(string confFile, bool PortableMode, out ApplicationStatus appStatus, out List<SyncSettingFileHistory> syncSettingFileHistories)
        {
            appStatus = new ApplicationStatus();
            syncSettingFileHistories = new List<SyncSettingFileHistory>();

            // These defaults are set before the file is touched, so they survive a failed load, a
            // missing element or a rejected value. The three option flags are not set here and
            // stay false unless the file says "true".
            appStatus.Width = 600;
            appStatus.Height = 480;
            appStatus.SyncFromWidth = 240;
            appStatus.SyncToWidth = 240;
            appStatus.IsMaximized = false;

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With a null resolver, no external resources such as DTDs or entities are fetched
            // while loading.
            xmlDoc.XmlResolver = null;

            try
            {
                // A missing file or malformed XML throws here and goes to the outer catch.
                // appStatus then keeps all defaults and the history list stays empty.
                xmlDoc.Load(confFile);

                // FromPath column width
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(FROM_PATH_WIDTH);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string widthFromPath = nodeList.Item(i).InnerText;

                    try
                    {
                        int val = int.Parse(widthFromPath);
                        // Zero, negative and unparseable values are ignored and the previous width
                        // stays. For example, "0" or "abc" keeps 240, while "300" sets 300.
                        if (val > 0)
                        {
                            appStatus.SyncFromWidth = val;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // ToPath column width
                nodeList = xmlDoc.GetElementsByTagName(TO_PATH_WIDTH);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string widthToPath = nodeList.Item(i).InnerText;

                    // Same rule as the from-path width: only a positive integer replaces the 240
                    // default.
                    try
                    {
                        int val = int.Parse(widthToPath);
                        if (val > 0)
                        {
                            appStatus.SyncToWidth = val;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // window left position
                nodeList = xmlDoc.GetElementsByTagName(WINDOW_LEFT);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string str = nodeList.Item(i).InnerText;
                    // Unlike the widths, any integer is accepted, including negatives, and LeftSet
                    // records that a position was read. A later unparseable element clears both,
                    // even if an earlier one parsed.
                    try
                    {
                        appStatus.X = int.Parse(str);
                        appStatus.LeftSet = true;
                    }
                    catch (System.Exception)
                    {
                        appStatus.X = 0;
                        appStatus.LeftSet = false;
                    }
                }

                // window top position
                nodeList = xmlDoc.GetElementsByTagName(WINDOW_TOP);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string str = nodeList.Item(i).InnerText;
                    // Same handling as the left position: TopSet ends true only if the last
                    // windowtop element parsed.
                    try
                    {
                        appStatus.Y = int.Parse(str);
                        appStatus.TopSet = true;
                    }
                    catch (System.Exception)
                    {
                        appStatus.Y = 0;
                        appStatus.TopSet = false;
                    }
                }

                // window width
                nodeList = xmlDoc.GetElementsByTagName(WINDOW_WIDTH);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string windowWidth = nodeList.Item(i).InnerText;
                    // Only a positive integer replaces the 600 default; anything else is ignored.
                    try
                    {
                        int val = int.Parse(windowWidth);
                        if (val > 0)
                        {
                            appStatus.Width = val;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // window height
                nodeList = xmlDoc.GetElementsByTagName(WINDOW_HEIGHT);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string windowHeight = nodeList.Item(i).InnerText;
                    // Same rule as the width, applied to the 480 default.
                    try
                    {
                        int val = int.Parse(windowHeight);
                        if (val > 0)
                        {
                            appStatus.Height = val;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // window maximized flag
                nodeList = xmlDoc.GetElementsByTagName(WINDOW_MAXIMIZED);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string str = nodeList.Item(i).InnerText;

                    // An empty element leaves the flag as it was, and any other text sets it. The
                    // comparison is exact and case-sensitive, so "True" or "1" counts as false.
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (str.Equals("true"))
                        {
                            appStatus.IsMaximized = true;
                        }
                        else
                        {
                            appStatus.IsMaximized = false;
                        }
                    }
                }

                // Stop on 1st failed
                nodeList = xmlDoc.GetElementsByTagName(STOP_ON_FIRST_ERROR);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string str = nodeList.Item(i).InnerText;

                    // Same rule as windowmaximized: only the exact text "true" sets the flag, and
                    // empty text changes nothing.
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (str.Equals("true"))
                        {
                            appStatus.Stop1stFailed = true;
                        }
                        else
                        {
                            appStatus.Stop1stFailed = false;
                        }
                    }
                }

                // Ignore less than 2 seconds
                nodeList = xmlDoc.GetElementsByTagName(IGNORE_LESS_2SEC);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string str = nodeList.Item(i).InnerText;

                    // Same exact, case-sensitive "true" test; empty text keeps the default false.
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (str.Equals("true"))
                        {
                            appStatus.IgnoreLess2Second = true;
                        }
                        else
                        {
                            appStatus.IgnoreLess2Second = false;
                        }
                    }
                }

                // Recycle bin
                nodeList = xmlDoc.GetElementsByTagName(USE_TRASH);
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string str = nodeList.Item(i).InnerText;

                    // Same exact "true" test as the other flags.
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (str.Equals("true"))
                        {
                            appStatus.UseRecycleBin = true;
                        }
                        else
                        {
                            appStatus.UseRecycleBin = false;
                        }
                    }
                }


                // In normal mode, index 0 comes from the configfile element. In portable mode that
                // element is not read, and five blank, disabled entries are created instead.
                if (!PortableMode)
                {
                    // settings file
                    syncSettingFileHistories.Add(new SyncSettingFileHistory());

                    // The entry just added has null Filename and Displayname. With no configfile
                    // element it stays that way and IsEnabled stays false.
                    nodeList = xmlDoc.GetElementsByTagName("configfile");
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        string str = nodeList.Item(i).InnerText;

                        if (!string.IsNullOrEmpty(str))
                        {
                            syncSettingFileHistories[0].Filename = str;
                            // The "&" prefix makes the digit 1 the item's access key when this
                            // text is shown in a menu; for example, C:\a.xml is shown as "&1
                            // C:\a.xml".
                            syncSettingFileHistories[0].Displayname = "&1 " + str;	// &---項目の前に数字をつけるとアクティベート_ショートカットキー追加
                            syncSettingFileHistories[0].IsEnabled = true;
                        }
                        else
                        {
                            syncSettingFileHistories[0].Filename = "";	// setting set file name
                            syncSettingFileHistories[0].Displayname = "";
                            syncSettingFileHistories[0].IsEnabled = false;
                            // An empty configfile element ends the whole read here. The list keeps
                            // only this one entry and configfile2 to configfile5 are not read, but
                            // the application values above are already applied.
                            return;
                        }
                    }
                }
                else
                {
                    // Index 0 stays empty in portable mode, so WriteAppliSettingFile leaves out
                    // the configfile element for it.
                    for (int i = 0; i < 5; i++)
                    {
                        syncSettingFileHistories.Add(new SyncSettingFileHistory() { Filename = "", Displayname = "", IsEnabled = false });
                    }
                }

                // Slots 1 to 4 are filled from "configfile2" to "configfile5". Element j goes to
                // index j - 1, so configfile3 lands at index 2 with access key "&3".
                for (int j = 2; j < 6; j++)
                {
                    // The entry is appended before the element lookup. If no element matches, it
                    // keeps null text and IsEnabled false.
                    syncSettingFileHistories.Add(new SyncSettingFileHistory());

                    nodeList = xmlDoc.GetElementsByTagName("configfile" + j.ToString());
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        string str = nodeList.Item(i).InnerText;

                        if (!string.IsNullOrEmpty(str))
                        {
                            syncSettingFileHistories[j - 1].Filename = str;
                            // Uses the configfile number j as the access-key digit, continuing the
                            // numbering that "&1" starts for the first slot.
                            syncSettingFileHistories[j - 1].Displayname = string.Format("&{0} {1}", j, str);   // &---項目の前に数字をつけるとアクティベート_ショートカットキー追加
                            syncSettingFileHistories[j - 1].IsEnabled = true;
                        }
                        else
                        {
                            // An empty element clears the slot instead of leaving old text. Unlike
                            // the configfile case for index 0, it does not stop the loop.
                            syncSettingFileHistories[j - 1].Filename = "";
                            syncSettingFileHistories[j - 1].Displayname = "";
                            syncSettingFileHistories[j - 1].IsEnabled = false;
                        }
                    }
                }
            }
            catch
            {
                // read failed
            }
        }

        /// <summary>
        /// Writes every value under &lt;settings&gt;&lt;appliset&gt;. The history list needs at
        /// least five entries, because indices 0 to 4 are read directly and only those five are
        /// saved. Any exception, such as an out-of-range index or a path that cannot be written, is
        /// swallowed, and no complete document is produced.
        /// </summary>
        public void WriteAppliSettingFile(string configPath, ApplicationStatus appStatus, List<SyncSettingFileHistory> syncSettingFileHistories)
        {
            // export to XML file
            try
            {
                // XmlWriter.Create opens the path for writing and replaces any existing file. The
                // using block closes it even if a later step throws.
                using (XmlWriter writer = XmlWriter.Create(configPath))
                {
                    writer.WriteStartElement("settings");           // <settings>

                    writer.WriteStartElement("appliset");         // <appliset>

                    // settings file
                    if (!string.IsNullOrEmpty(syncSettingFileHistories[0].Filename))
                    {
                        // Only non-empty paths are written; an omitted element reads back as a
                        // disabled slot.
                        writer.WriteStartElement("configfile");	// <configfile>
                        writer.WriteString(syncSettingFileHistories[0].Filename);
                        writer.WriteEndElement();		// </configfile>
                    }

                    // Slot index i is saved as configfile{i+1}, which mirrors the j - 1 mapping on
                    // read: index 1 becomes configfile2.
                    if (!string.IsNullOrEmpty(syncSettingFileHistories[1].Filename))
                    {
                        writer.WriteStartElement("configfile2");	// <configfile2>
                        writer.WriteString(syncSettingFileHistories[1].Filename);
                        writer.WriteEndElement();		// </configfile2>
                    }
                    if (!string.IsNullOrEmpty(syncSettingFileHistories[2].Filename))
                    {
                        writer.WriteStartElement("configfile3");	// <configfile3>
                        writer.WriteString(syncSettingFileHistories[2].Filename);
                        writer.WriteEndElement();		// </configfile3>
                    }

                    if (!string.IsNullOrEmpty(syncSettingFileHistories[3].Filename))
                    {
                        writer.WriteStartElement("configfile4");	// <configfile4>
                        writer.WriteString(syncSettingFileHistories[3].Filename);
                        writer.WriteEndElement();		// </configfile4>
                    }

                    if (!string.IsNullOrEmpty(syncSettingFileHistories[4].Filename))
                    {
                        writer.WriteStartElement("configfile5");	// <configfile5>
                        writer.WriteString(syncSettingFileHistories[4].Filename);
                        writer.WriteEndElement();		// </configfile5>
                    }

                    // FromPath column width
                    writer.WriteStartElement(FROM_PATH_WIDTH);	// <frompathwidth>
                    // WriteValue writes the int as plain digits, which int.Parse on the read side
                    // accepts.
                    writer.WriteValue(appStatus.SyncFromWidth);
                    writer.WriteEndElement();		// </frompathwidth>

                    // ToPath column width
                    writer.WriteStartElement(TO_PATH_WIDTH);		// <topathwidth>
                    writer.WriteValue(appStatus.SyncToWidth);
                    writer.WriteEndElement();		// </topathwidth>

                    int width, height;
                    if (!appStatus.IsMaximized)
                    {
                        width = appStatus.Width;
                        height = appStatus.Height;
                    }
                    else
                    {
                        width = appStatus.Width;
                        height = appStatus.Height;
                    }
                    // window width
                    writer.WriteStartElement(WINDOW_WIDTH);	// <windowwidth>
                    writer.WriteValue(width);
                    writer.WriteEndElement();		// </windowwidth>

                    // window height
                    writer.WriteStartElement(WINDOW_HEIGHT);	// <windowheight>
                    writer.WriteValue(height);
                    writer.WriteEndElement();		// </windowheight>

                    // window left position
                    writer.WriteStartElement(WINDOW_LEFT);	// <windowleft>
                    // X and Y are written even when LeftSet or TopSet is false. A default 0 is
                    // therefore saved and reads back as a set position.
                    writer.WriteValue(appStatus.X);
                    writer.WriteEndElement();		// </windowleft>

                    // window top position
                    writer.WriteStartElement(WINDOW_TOP);		// <windowtop>
                    writer.WriteValue(appStatus.Y);
                    writer.WriteEndElement();		// </windowtop>

                    // Stop on first error
                    writer.WriteStartElement(STOP_ON_FIRST_ERROR);	// <stoponfirsterror>
                    // The lowercase "true"/"false" matches the exact comparison in
                    // ReadAppSettingFile; any other spelling would read back as false.
                    if (appStatus.Stop1stFailed == true)
                    {
                        writer.WriteString("true");
                    }
                    else
                    {
                        writer.WriteString("false");
                    }
                    writer.WriteEndElement();		// </stoponfirsterror>

                    // Ignore less than 2 seconds
                    writer.WriteStartElement(IGNORE_LESS_2SEC);	// <ignoreless2sec>
                    if (appStatus.IgnoreLess2Second == true)
                    {
                        writer.WriteString("true");
                    }
                    else
                    {
                        writer.WriteString("false");
                    }
                    writer.WriteEndElement();		// </ignoreless2sec>

                    // Recycle bin
                    writer.WriteStartElement(USE_TRASH);	// <usetrash>
                    if (appStatus.UseRecycleBin == true)
                    {
                        writer.WriteString("true");
                    }
                    else
                    {
                        writer.WriteString("false");
                    }
                    writer.WriteEndElement();		// </usetrash>

                    // window maximized flag
                    writer.WriteStartElement(WINDOW_MAXIMIZED);	// <windowmaximized>
                    if (appStatus.IsMaximized == true)
                    {
                        writer.WriteString("true");
                    }
                    else
                    {
                        writer.WriteString("false");
                    }
                    writer.WriteEndElement();		// </windowmaximized>

                    // Closing appliset and then settings completes the document. Flush pushes out
                    // buffered text before the using block disposes the writer.
                    writer.WriteEndElement();		// </appliset>
                    writer.WriteEndElement();		// </settings>
                    writer.Flush();
                }
            }
            catch
            {
                // write failed
            }
        }
    }
}
