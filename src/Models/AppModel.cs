/*
 * Reads a synchronization configuration XML file into a list of SyncSetting objects, each holding
 * its source and destination paths, a subfolder flag, directory and file filters and
 * copy-directory entries. ReadSyncSettingFile clears earlier results and reads an optional version
 * number. It then turns each element child of every dirset element into one set, handing filter
 * and copydir elements to ReadFilter and ReadCopyDir. The version number is passed to ReadCopyDir,
 * where it changes how copy paths are stored. Trace must be assigned before reading, because the
 * constructor leaves it unset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;

namespace MulSync.Models
{
    // application data model
	public class AppModel
	{
        /// <summary>
        /// Attribute name that ReadFilter looks for on excludedir and excludefile elements to
        /// override the default filter type.
        /// </summary>
        const String FILTER_TYPE = "filtertype";
        const String FROM_PATH_WIDTH = "frompathwidth";
        const String TO_PATH_WIDTH = "topathwidth";
        const String WINDOW_WIDTH = "windowwidth";
        const String WINDOW_HEIGHT = "windowheight";
        const String WINDOW_MAXIMIZED = "windowmaximized";
        const String WINDOW_LEFT = "windowleft";
        const String WINDOW_TOP = "windowtop";
        const String STOP_ON_FIRST_ERROR = "stoponfirsterror";
        const String IGNORE_LESS_2SEC = "ignoreless2sec";
        const String USE_TRASH = "usetrash";

        // wait time for reconnecting network drive (msec)
        const int NETWORK_WAIT = 5000;

        // Members

        public TraceSource Trace { get; set; }

		// sync setting file informasions
		public List<SyncSetting> SyncSettings { get; set; }
		public int targetsCount { get; set; }
		public int[] itemsCount { get; set; }

        // Constructors

        public AppModel()
        {
            SyncSettings = new List<SyncSetting>();
            // Confrict is 4, so the array gets 5 slots, one for each action from ToSource to
            // Confrict by integer value; NotSet, NoAction and Delete have no slot.
            itemsCount = new int[(int)SyncAction.Confrict+1];
        }

        // Methods

        public bool ReadSyncSettingFile(String confFile)
		{
            // Earlier results are discarded first, so a second call replaces the sets and counters
            // rather than appending to them.
            SyncSettings.Clear();
            targetsCount = 0;
            for (int i = 0; i <= (int)SyncAction.Confrict; ++i)
            {
                itemsCount[i] = 0;
            }

            // This call sits outside the try block, so if Trace was never assigned the exception
            // reaches the caller instead of becoming a false result.
            Trace.TraceEvent(TraceEventType.Verbose, 3,
                    "Synchronize configuration file : " + confFile);
            XmlDocument document = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            document.XmlResolver = null;
            try
            {
                // Stays 0 when the file has no version element, and ReadCopyDir treats 0 as the
                // older path format.
                int version = 0;

                document.Load(confFile);

                XmlNodeList versionTags = document.GetElementsByTagName("version");
                if (versionTags.Count > 0)
                {
                    // Only the first version element counts; text that is not an integer throws,
                    // and the method returns false.
                    version = Int32.Parse(versionTags[0].InnerText);
                }

                XmlNodeList dirSetList = document.GetElementsByTagName("dirset");
                for (int i = 0; i < dirSetList.Count; ++i)
                {
                    // Each child of a dirset element describes one set whatever its tag name, and
                    // several dirset elements all add to the same list in document order.
                    IEnumerator dirsetEnum = dirSetList.Item(i).GetEnumerator();
                    while (dirsetEnum.MoveNext())
                    {
                        XmlNode dirsetNode = (XmlNode)dirsetEnum.Current;
                        // A comment or text between the sets has no attributes and is no set.
                        if (dirsetNode.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        SyncSetting syncSet = new SyncSetting();
                        // Only the SetName attribute is read; without it the set keeps the name
                        // SyncSetting starts with.
                        for (int j = 0; j < dirsetNode.Attributes.Count; ++j)
                        {
                            if (dirsetNode.Attributes[j].Name.Equals("SetName"))
                            {
                                syncSet.Name = dirsetNode.Attributes[j].Value;
                            }
                        }
                        IEnumerator dirsetActionEnum = dirsetNode.GetEnumerator();
                        while (dirsetActionEnum.MoveNext())
                        {
                            XmlNode dirsetActionNode = (XmlNode)dirsetActionEnum.Current;
                            if (dirsetActionNode.Name.Equals("fromdir"))
                            {
                                syncSet.SyncFrom = dirsetActionNode.InnerText;
                            }
                            else if (dirsetActionNode.Name.Equals("todir"))
                            {
                                syncSet.SyncTo = dirsetActionNode.InnerText ;
                            }
                            int tempInt;
                            // This check starts a second if chain, separate from the fromdir/todir
                            // one: text of 1 sets the flag, any other integer clears it, and
                            // non-integer text matches nothing below and leaves the flag
                            // unchanged.
                            if ((dirsetActionNode.Name.Equals("nosyncsubfolder")) &&
                                (int.TryParse(dirsetActionNode.InnerText, out tempInt)))
                            {
                                if (tempInt == 1)
                                {
                                    syncSet.NoSyncSubFolder = true;
                                }
                                else
                                {
                                    syncSet.NoSyncSubFolder = false;
                                }
                            }
                            else if (dirsetActionNode.Name.Equals("excludedir"))
                            {
                                FilterSet filter = ReadFilter(dirsetActionNode);
                                syncSet.DirFilter.Add(filter);
                            }
                            else if (dirsetActionNode.Name.Equals("excludefile"))
                            {
                                FilterSet filter = ReadFilter(dirsetActionNode);
                                syncSet.FileFilter.Add(filter);
                            }
                            else if (dirsetActionNode.Name.Equals("copydir"))
                            {
                                CopySet copy = ReadCopyDir(dirsetActionNode, version);
                                syncSet.CopySettings.Add(copy);
                            }
                        }
                        SyncSettings.Add(syncSet);
                    }
                }

                return true;
            }
            catch (Exception)
            {
                // Any load, parse or read failure lands here, and sets appended before the failure
                // stay in SyncSettings.
                return false;
            }
        }

        private CopySet ReadCopyDir(XmlNode element, int version)
        {
            CopySet copy = new CopySet();
            copy.CopyPath = element.InnerText;

            // This also applies to files with no version element, so an entry of backup\logs
            // becomes \backup\logs; any other version keeps the text as written.
            if (version == 0)
            {
                // add '\' for relative path
                copy.CopyPath = "\\" + copy.CopyPath;
            }

            for (int i = 0; i < element.Attributes.Count; ++i)
            {
                // Only the exact value 0 gives direction 0, and any other value, such as 2 or 01,
                // gives 1; without the attribute CopyDirection keeps the value CopySet gives it.
                if (element.Attributes[i].Name.Equals("direction"))
                {
                    // common->src : 0, src->common : 1
                    // compatibility with old setting
                    if (element.Attributes[i].Value.Equals("0"))
                    {
                        copy.CopyDirection = 0;
                    }
                    else
                    {
                        copy.CopyDirection = 1;
                    }
                }
            }

            return copy;
        }

        private FilterSet ReadFilter(XmlNode element)
        {
            FilterSet filter = new FilterSet();
            filter.FilterPattern = element.InnerText;
            // Plain-text matching is kept when the filtertype attribute is absent or not a number.
            filter.FilterType = (int)FilterType.PlaneText;

            for (int i = 0; i < element.Attributes.Count; ++i)
            {
                if (element.Attributes[i].Name.Equals(FILTER_TYPE))
                {
                    // 0 : included, 1 : excluded
                    String filterType = element.Attributes[i].Value;
                    try
                    {
                        // Only FormatException is caught here; a value too large for int, such as
                        // 99999999999, throws OverflowException, which ends the whole read with
                        // false.
                        filter.FilterType = int.Parse(filterType);
                    }
                    catch (FormatException)
                    {
                        // use default
                    }
                }
            }

            return filter;
        }
    }
}
