/*
 * Loads one XML file into three in-memory stores: printer model entries keyed by model text,
 * install-file entries keyed by a CMD attribute value, and one AppSetting. Each loader method
 * parses the whole file again on its own and looks only at the root's direct children, picking
 * those whose element name equals a value from Properties.Settings; names are compared
 * case-sensitively. A loader returns true when it saw its section and nothing threw. GetPrintInfo
 * only reads m_list, so it finds nothing until GetAllPrintInfo has filled it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DriverSetup
{
    public class PrintInfoXml//打印机信息
    {
        /// <summary>
        /// Keyed by the Model element's text; filled by GetAllPrintInfo and searched by
        /// GetPrintInfo.
        /// </summary>
        public Dictionary<string,StuPrintInfo> m_list = new Dictionary<string,StuPrintInfo>();
        /// <summary>
        /// Keyed by the first attribute value of each CMD element; filled by GetConfigFile.
        /// </summary>
        public Dictionary<string, InstallFile> m_listFile= new Dictionary<string, InstallFile>();
        /// <summary>
        /// Filled by GetSetting; any field whose element is absent keeps the value it already had.
        /// </summary>
        public AppSetting m_AppSet = new AppSetting();
        /// <summary>
        /// The setting is appended to the working directory with no separator added, so it has to
        /// begin with one or the file name runs into the last folder name; the path is fixed when
        /// the object is built.
        /// </summary>
        string m_Xml = Environment.CurrentDirectory + Properties.Settings.Default.IDS_XmlPath;//外部文件 
        
        public bool GetAllPrintInfo()
        {
            bool isFind = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources the document refers to, such as a DTD, are
                // not fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(m_Xml);
                XmlNode xmlRoot = xmlDoc.DocumentElement;
                // Only direct children of the root are examined; a PrintDrivers element nested
                // deeper is ignored, and comment or text nodes never match a configured name.
                foreach (XmlNode Root in xmlRoot)
                {
                    // Reset for each child; if an entry has no Model element its key stays the
                    // empty string.
                    string model = "";
                    if (Root.Name == Properties.Settings.Default.IDS_XmlRoot)//找到PrintDrivers标签
                    {
                        // Set as soon as the section is seen, before its contents are read, so a
                        // later exception still needs the catch to clear it.
                        isFind = true;
                        // The 3 passed here sizes ConDriver; if a Config element has more than 12
                        // recognised fields, i / 4 reaches 3 and the index throws, which the catch
                        // below turns into a failed load.
                        StuPrintInfo info = new StuPrintInfo(3);
                        // Child order does not matter for the single-value fields; if one repeats,
                        // the last occurrence wins.
                        XmlNodeList childList = Root.ChildNodes;//获取该节点的所有子节点
                        foreach (XmlNode node in childList)
                        {
                            if (node.Name == Properties.Settings.Default.IDS_XmlModel)
                            {
                                model = node.InnerText;
                            }                           
                            else if (node.Name == Properties.Settings.Default.IDS_XmlDefGpd)
                            {
                                info.DefGpd = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlDefFolder)
                            {
                                info.DefFolder = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlInfName)
                            {
                                info.InfName = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlDefCmd)
                            {
                                info.DefCmd = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlInstallName)
                            {
                                info.InstallName = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlConfig)
                            {
                                XmlNodeList list = node.ChildNodes;
                                // i counts recognised fields across this Config, and i / 4 picks
                                // the ConDriver slot, so each run of four fills one slot: with
                                // conInf, Folder, vidpid, Name, conInf the fifth (i = 4) lands in
                                // ConDriver[1]. A missing field shifts every later one into the
                                // wrong slot, and a second Config element restarts at slot 0 and
                                // overwrites it.
                                int i = 0;
                                foreach (XmlNode u in list)
                                {
                                    if (u.Name == Properties.Settings.Default.IDS_XmlconInf)
                                    {
                                        info.ConDriver[i / 4].conInf = u.InnerText;
                                        i++;
                                    }
                                    else if (u.Name == Properties.Settings.Default.IDS_XmlFolder)
                                    {
                                        info.ConDriver[i / 4].Folder = u.InnerText;
                                        i++;
                                    }
                                    else if (u.Name == Properties.Settings.Default.IDS_XmlVidPid)
                                    {
                                        info.ConDriver[i / 4].vidpid = u.InnerText;
                                        i++;
                                    }
                                    else if (u.Name == Properties.Settings.Default.IDS_XmlName)
                                    {
                                        info.ConDriver[i / 4].Name = u.InnerText;
                                        i++;
                                    }
                                }
                            }
                        }
                        // Adding a model already in m_list throws, and so does a second entry with
                        // an empty model; the catch then stops the whole load and it fails, though
                        // the earlier models stay in m_list.
                        m_list.Add(model, info);//找到对应节点所有子节点的信息把把它插入列表里，等待上位机调查
                    }
                }
            }
            catch (Exception ex)
            {
                // Any load or parse failure is written to the console and the method returns
                // false, even if a matching element was found before the failure.
                System.Console.WriteLine(ex.Message);
                isFind = false;

            }
            // True when at least one PrintDrivers element was seen and every entry loaded.
            return isFind;
        }
        
        /// <summary>
        /// Same parsing pattern as GetAllPrintInfo, but collects CMD entries from ConfigFile
        /// sections into m_listFile.
        /// </summary>
        public bool GetConfigFile()
        {
            bool isFind = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(m_Xml);
                XmlNode xmlRoot = xmlDoc.DocumentElement;
                foreach (XmlNode Root in xmlRoot)
                {
                    // Only read after a CMD element sets it; each root child starts from the empty
                    // string.
                    string cmd = "";//CMD标签的属性值
                    if (Root.Name == Properties.Settings.Default.IDS_XmlConfigFile)//找到ConfigFile标签
                    {
                        isFind = true;
                        // Created once per ConfigFile and not cleared between its CMD children, so
                        // a field a later CMD does not set carries over the value from an earlier
                        // CMD.
                        InstallFile info = new InstallFile();
                        XmlNodeList childList = Root.ChildNodes;//获取该节点的所有子节点
                        foreach (XmlNode node in childList)
                        {
                            if (node.Name == Properties.Settings.Default.IDS_XmlCMD)
                            {
                                XmlNodeList list = node.ChildNodes;
                                // Takes the first attribute whatever its name; a CMD element with
                                // no attributes makes this line fail and the load return false.
                                cmd = node.Attributes[0].Value;
                                /*循环查找CMD节点下属性的属性值*/
                                foreach (XmlNode u in list)
                                {
                                    if (u.Name == Properties.Settings.Default.IDS_XmlDependentFiles)
                                    {
                                        info.DependentFiles = u.InnerText;
                                    }
                                    else if (u.Name == Properties.Settings.Default.IDS_XmlCoverFile)
                                    {
                                        info.CoverFile = u.InnerText;
                                    }
                                    else if (u.Name == Properties.Settings.Default.IDS_XmlMustCopy)
                                    {
                                        info.MustCopy = u.InnerText;
                                    }
                                    else if (u.Name == Properties.Settings.Default.IDS_XmlCMDDefGPD)
                                    {
                                        info.CmdDefGPD = u.InnerText;
                                    }
                                    else if (u.Name == Properties.Settings.Default.IDS_XmlCmdprint)
                                    {
                                        info.CmdPrint = u.InnerText;
                                    }
                                }
                                // A repeated CMD key throws, stops loading the rest of the file
                                // and fails the load.
                                m_listFile.Add(cmd, info);//找到对应节点所有子节点的信息把把它插入列表里，等待上位机调查
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                isFind = false;

            }
            return isFind;
        }
        /// <summary>
        /// Copies the Setting section's values into m_AppSet; several Setting sections each
        /// overwrite the fields they contain.
        /// </summary>
        public bool GetSetting()
        {
            bool isFind = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(m_Xml);
                XmlNode xmlRoot = xmlDoc.DocumentElement;
                foreach (XmlNode Root in xmlRoot)
                {
                    // Any number of matching sections are applied in document order, so the last
                    // one's values win.
                    if (Root.Name == Properties.Settings.Default.IDS_XmlSetting)//找到Setting标签
                    {
                        isFind = true;
                        XmlNodeList childList = Root.ChildNodes;//获取该节点的所有子节点
                        foreach (XmlNode node in childList)
                        {
                            if (node.Name == Properties.Settings.Default.IDS_XmlAPP)
                            {
                                m_AppSet.AppName = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlWinXp)
                            {
                                m_AppSet.sWinXp = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlWin7)
                            {
                                m_AppSet.sWin7 = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlWin8_1)
                            {
                                m_AppSet.sWin8_1 = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlX64)
                            {
                                m_AppSet.sX64 = node.InnerText;
                            }
                            else if (node.Name == Properties.Settings.Default.IDS_XmlX86)
                            {
                                m_AppSet.sX86 = node.InnerText;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other loaders, isFind is not cleared here, so a failure after the
                // Setting section was seen still returns true with m_AppSet partly filled.
                System.Console.WriteLine(ex.Message);

            }
            return isFind;
        }
        //通过model查找对应的型号信息
        public StuPrintInfo GetPrintInfo(string model)
        {
            // Returned unchanged when no key matches, so an unknown model yields a default-built
            // value rather than null.
            StuPrintInfo info = new StuPrintInfo();

            // Linear scan with an exact, case-sensitive comparison; the empty-string key matches
            // an entry that had no Model element.
            foreach (KeyValuePair<string, StuPrintInfo> pair in m_list)
            {
                if (model == pair.Key)
                {
                    info = pair.Value;
                    break;
                }
            }
            return info;
        }

    }
}
