/*
 * Maps the sections of a settings XML document to dictionaries and back: IP ranges, display
 * columns, mining pools, four single-value basic settings, machine types, alarm flags and firmware
 * files. Load methods read the children of one section and turn each child's attributes into
 * string entries. Add methods build one element from a positional ArrayList and append it to the
 * node they are given. Alter methods find a child by its key attributes and overwrite the other
 * fields. The arr1 layout can differ between the Add and the Alter of the same section, so callers
 * must follow each method's own order. Every catch block logs through the config field, so it must
 * be set before any call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MinerTool
{
    /// <summary>
    /// Reads and edits the sections of the settings XML. Each Load method returns a new dictionary,
    /// and the dictionary passed in is only replaced, never read. Add and Alter methods change the
    /// given node in place and return it. Any exception is logged through config and swallowed, so
    /// callers get a partial result instead of an error.
    /// </summary>
    class Operation
    {

        /// <summary>
        /// Used only to log caught exceptions through SaveLog. If it is null when a failure occurs,
        /// the catch block itself throws a NullReferenceException, and that exception reaches the
        /// caller.
        /// </summary>
        public CConfig config;
        /// <summary>
        /// 读取IP段
        /// </summary>
        public Dictionary<int, Dictionary<string, string>> LoadConfig_IPList(XmlDocument xml, XmlElement root, Dictionary<int, Dictionary<string, string>> IPList)
        {
            IPList= new Dictionary<int, Dictionary<string, string>>();
            try
            {
                // GetElementsByTagName matches IPList at any depth, but the indexer on the next
                // line takes only a direct child of the document element. If IPList exists only
                // deeper, xe is null, the exception is logged and the empty dictionary is
                // returned.
                if (root.GetElementsByTagName("IPList").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["IPList"];
                    if (xe.ChildNodes.Count > 0)
                    {
                        // ChildNodes holds every child node, not only elements. A comment child
                        // has null Attributes, which throws and ends the load at that point.
                        XmlNodeList xnl = xe.ChildNodes;
                        int i = 0;
                        foreach (XmlNode xn in xnl)
                        {
                            // Keys are 1-based positions in document order, so three IP children
                            // give keys 1, 2 and 3. Because keys follow file position, removing an
                            // element renumbers every entry after it on the next load.
                            i = i + 1;
                            Dictionary<string, string> temp = new Dictionary<string, string>();
                            // A missing attribute makes the indexer return null, and .Value then
                            // throws. Entries read earlier stay, so if the third IP lacks
                            // selected, the result holds only keys 1 and 2.
                            temp.Add("block", xn.Attributes["block"].Value);
                            temp.Add("start", xn.Attributes["start"].Value);
                            temp.Add("end", xn.Attributes["end"].Value);
                            temp.Add("selected", xn.Attributes["selected"].Value);
                            // temp is added only after all four reads succeed, so the dictionary
                            // never holds a half-filled entry.
                            IPList.Add(i, temp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
             // The logged text puts the full stack trace first, then the message.
             config.SaveLog("LoadConfig_IPList fail line:" + ex.StackTrace +",error:"+ex.Message);
            }
            return IPList;
        }



        /// <summary>
        /// 增加IP段
        /// </summary>
        public XmlNode AddConfig_IPList(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {

                // The element stays detached until AppendChild. If arr1 has fewer than four items,
                // arr1[3] throws ArgumentOutOfRangeException before the append, and node is
                // returned unchanged. A null item throws at its ToString in the same way.
                XmlElement data = xmlDoc.CreateElement("IP");
                data.SetAttribute("block", arr1[0].ToString());
                data.SetAttribute("start", arr1[1].ToString());
                data.SetAttribute("end", arr1[2].ToString());
                data.SetAttribute("selected", arr1[3].ToString());
                // Nothing checks for an existing range, so adding the same block, start and end
                // twice yields two IP elements, and the next load gives them separate keys.
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
             config.SaveLog("AddConfig_IPList fail line:" + ex.StackTrace +",error:"+ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 修改IP段
        /// </summary>
        public XmlNode AlterConfig_IPList(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {

            try
            {
                // An empty list gets arr1 appended as a new IP. This works because Alter and Add
                // share the block, start, end, selected layout.
                if (node.ChildNodes.Count < 1)
                {
                    return AddConfig_IPList(xmlDoc, node, arr1);
                }
                foreach (XmlNode xn in node.ChildNodes)
                {
                    // Matching uses ordinal string equality on block, start and end, so "1" and
                    // "01" differ. Only selected changes, and the break means only the first match
                    // is touched. With no match, node is returned unchanged rather than extended.
                    if (xn.Attributes["block"].Value == arr1[0].ToString() && xn.Attributes["start"].Value == arr1[1].ToString() && xn.Attributes["end"].Value == arr1[2].ToString())
                    {
                        xn.Attributes["selected"].Value = arr1[3].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_IPList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 读取列
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> LoadConfig_Columms(XmlDocument xml, XmlElement root, Dictionary<string, Dictionary<string, string>> Columms)
        {
            // Columns are keyed by their value attribute, which is also kept inside the inner
            // dictionary.
            Columms = new Dictionary<string, Dictionary<string, string>>();
            try
            {
                if (root.GetElementsByTagName("Columms").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["Columms"];
                    if (xe.ChildNodes.Count > 0)
                    {
                        XmlNodeList xnl = xe.ChildNodes;
                        foreach (XmlNode xn in xnl)
                        {
                            Dictionary<string, string> temp = new Dictionary<string, string>();
                            temp.Add("serial", xn.Attributes["serial"].Value);
                            temp.Add("value", xn.Attributes["value"].Value);
                            temp.Add("visible", xn.Attributes["visible"].Value);
                            temp.Add("width", xn.Attributes["width"].Value);
                            temp.Add("canUserSort", xn.Attributes["canUserSort"].Value);
                            temp.Add("lang", xn.Attributes["lang"].Value);
                            // Dictionary.Add throws on a repeated value, so a second column with
                            // the same value ends the load; columns read before it are kept.
                            Columms.Add(xn.Attributes["value"].Value, temp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("LoadConfig_Columms fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return Columms;
        }

        /// <summary>
        /// 增加列
        /// </summary>
        public XmlNode AddConfig_Columms(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // Add takes six items in this order: serial, value, visible, width, canUserSort,
                // lang.
                XmlElement data = xmlDoc.CreateElement("Columm");
                data.SetAttribute("serial", arr1[0].ToString());
                data.SetAttribute("value", arr1[1].ToString());
                data.SetAttribute("visible", arr1[2].ToString());
                data.SetAttribute("width", arr1[3].ToString());
                data.SetAttribute("canUserSort", arr1[4].ToString());
                data.SetAttribute("lang", arr1[5].ToString());
                // As with the IP add, a failing index leaves node unchanged. A column whose value
                // already exists is appended anyway, and the next load then stops at that
                // duplicate.
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_Columms fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 修改列
        /// </summary>
        public XmlNode AlterConfig_Columms(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                if (node.ChildNodes.Count < 1)
                {
                    // Unlike the other Alter methods, an empty column list is not filled in, so
                    // the change is silently dropped.
                    return node;
                }
                // A value that matches no column leaves node unchanged.
                foreach (XmlNode xn in node.ChildNodes)
                {
                    // Alter uses a different order from Add: arr1[0] is the value to match,
                    // followed by serial, visible and width. canUserSort and lang are never
                    // changed here, and items past index 3 are ignored.
                    if (xn.Attributes["value"].Value == arr1[0].ToString())
                    {
                        xn.Attributes["serial"].Value = arr1[1].ToString();
                        xn.Attributes["visible"].Value = arr1[2].ToString();
                        xn.Attributes["width"].Value = arr1[3].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_Columms fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 读取矿池
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> LoadConfig_PoolList(XmlDocument xml, XmlElement root, Dictionary<string, Dictionary<string, string>> PoolsList)
        {
            PoolsList = new Dictionary<string, Dictionary<string, string>>();
            try
            {
                if (root.GetElementsByTagName("PoolList").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["PoolList"];
                    if (xe.ChildNodes.Count > 0)
                    {
                        XmlNodeList xnl = xe.ChildNodes;
                        foreach (XmlNode xn in xnl)
                        {
                            // Each entry carries three pool, worker and pwd triples for slots 1 to
                            // 3, read by attribute name.
                            Dictionary<string, string> temp = new Dictionary<string, string>();
                            temp.Add("pool1", xn.Attributes["pool1"].Value);
                            temp.Add("pool2", xn.Attributes["pool2"].Value);
                            temp.Add("pool3", xn.Attributes["pool3"].Value);
                            temp.Add("worker1", xn.Attributes["worker1"].Value);
                            temp.Add("worker2", xn.Attributes["worker2"].Value);
                            temp.Add("worker3", xn.Attributes["worker3"].Value);
                            temp.Add("pwd1", xn.Attributes["pwd1"].Value);
                            temp.Add("pwd2", xn.Attributes["pwd2"].Value);
                            temp.Add("pwd3", xn.Attributes["pwd3"].Value);
                            // The coin attribute is the key and is not copied into the inner
                            // dictionary. A repeated coin throws in Add and ends the load there.
                            PoolsList.Add(xn.Attributes["coin"].Value, temp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("LoadConfig_PoolList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return PoolsList;
        }

        /// <summary>
        /// 增加矿池
        /// </summary>
        public XmlNode AddConfig_PoolList(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // Add takes ten items grouped by kind: coin, then pool1 to pool3, worker1 to
                // worker3, and pwd1 to pwd3.
                XmlElement data = xmlDoc.CreateElement("Pool");
                data.SetAttribute("coin", arr1[0].ToString());
                data.SetAttribute("pool1", arr1[1].ToString());
                data.SetAttribute("pool2", arr1[2].ToString());
                data.SetAttribute("pool3", arr1[3].ToString());
                data.SetAttribute("worker1", arr1[4].ToString());
                data.SetAttribute("worker2", arr1[5].ToString());
                data.SetAttribute("worker3", arr1[6].ToString());
                data.SetAttribute("pwd1", arr1[7].ToString());
                data.SetAttribute("pwd2", arr1[8].ToString());
                data.SetAttribute("pwd3", arr1[9].ToString());
                // A second Pool for an existing coin is appended without any check, and the next
                // load stops when it meets the repeated coin.
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_PoolList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 修改矿池
        /// </summary>
        public XmlNode AlterConfig_PoolList(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                if (node.ChildNodes.Count < 1)
                {
                    // The add takes coin, pools, workers, then pwds, so the slot triples are regrouped.
                    return AddConfig_PoolList(xmlDoc, node, new ArrayList { arr1[0], arr1[1], arr1[4], arr1[7], arr1[2], arr1[5], arr1[8], arr1[3], arr1[6], arr1[9] });
                }
                foreach (XmlNode xn in node.ChildNodes)
                {
                    // Alter takes ten items grouped by slot instead: coin, then pool, worker and
                    // pwd for slot 1, and the same for slots 2 and 3. For example, arr1[4] is
                    // pool2 here but worker1 in Add. Every field except coin is overwritten on the
                    // first matching Pool.
                    if (xn.Attributes["coin"].Value == arr1[0].ToString())
                    {
                        xn.Attributes["pool1"].Value = arr1[1].ToString();
                        xn.Attributes["worker1"].Value = arr1[2].ToString();
                        xn.Attributes["pwd1"].Value = arr1[3].ToString();
                        xn.Attributes["pool2"].Value = arr1[4].ToString();
                        xn.Attributes["worker2"].Value = arr1[5].ToString();
                        xn.Attributes["pwd2"].Value = arr1[6].ToString();
                        xn.Attributes["pool3"].Value = arr1[7].ToString();
                        xn.Attributes["worker3"].Value = arr1[8].ToString();
                        xn.Attributes["pwd3"].Value = arr1[9].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_PoolList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }




        /// <summary>
        /// 读取基本属性
        /// </summary>
        public Dictionary<string, string> LoadConfig_basic(XmlDocument xml, XmlElement root, Dictionary<string, string> BasicList)
        {
            // Each of the four sections is optional and checked on its own, and a missing section
            // leaves its key out. Keys are renamed: AutoMonitor's interval becomes autoMonitor,
            // and IPSectorNum's value becomes iPSectorNum.
            BasicList = new Dictionary<string, string>();
            try
            {
                if (root.GetElementsByTagName("AutoMonitor").Count > 0)
                {
                    // The element indexer returns the first direct child with that name, so extra
                    // copies left by repeated Add calls are not read.
                    XmlElement xe = xml.DocumentElement["AutoMonitor"];
                    // A missing interval attribute throws here and skips the three later sections,
                    // so the result is empty even when language is present.
                    BasicList.Add("autoMonitor", xe.Attributes["interval"].Value);
                }
                if (root.GetElementsByTagName("IPSectorNum").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["IPSectorNum"];
                    BasicList.Add("iPSectorNum", xe.Attributes["value"].Value);
                }
                if (root.GetElementsByTagName("language").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["language"];
                    BasicList.Add("language", xe.Attributes["value"].Value);
                }
                if (root.GetElementsByTagName("scanningNum").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["scanningNum"];
                    BasicList.Add("scanningNum", xe.Attributes["value"].Value);
                }
               
            }
            catch (Exception ex)
            {
                config.SaveLog("LoadConfig_basic fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return BasicList;
        }

        /// <summary>
        /// 增加自动扫描配置
        /// </summary>
        public XmlNode AddConfig_basic_autoMonitor(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // The element and attribute names must match what LoadConfig_basic reads, which is
                // AutoMonitor with interval. Add never checks for an existing element, so a second
                // call adds a copy, and only the first is loaded.
                XmlElement data = xmlDoc.CreateElement("AutoMonitor");
                data.SetAttribute("interval", arr1[0].ToString());
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_basic_autoMonitor fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        //添加IP段配置
        public XmlNode AddConfig_basic_iPSectorNum(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                XmlElement data = xmlDoc.CreateElement("IPSectorNum");
                // Only arr1[0] is used. It goes into a value attribute, which loading returns
                // under the key iPSectorNum.
                data.SetAttribute("value", arr1[0].ToString());
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_basic_iPSectorNum fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        //添加语言配置
        public XmlNode AddConfig_basic_language(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                XmlElement data = xmlDoc.CreateElement("language");
                // Only arr1[0] is stored, and loading returns it under the key language.
                data.SetAttribute("value", arr1[0].ToString());
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_basic_language fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        //添加当前循环个数配置
        public XmlNode AddConfig_basic_scanningNum(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                XmlElement data = xmlDoc.CreateElement("scanningNum");
                // This uses the same single-value layout, and loading returns it under scanningNum
                // with its case unchanged.
                data.SetAttribute("value", arr1[0].ToString());
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_basic_scanningNum fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }


        /// <summary>
        /// 修改自动扫描配置
        /// </summary>
        public XmlNode AlterConfig_autoMonitor(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // The node passed in must be the AutoMonitor element itself, not the root. The
                // same holds for the three Alter methods below.
                node.Attributes["interval"].Value = arr1[0].ToString();
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_autoMonitor fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }
        //修改IP段配置
        public XmlNode AlterConfig_iPSectorNum(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // A missing value attribute makes Attributes["value"] null. The exception is
                // logged and node is returned unchanged, with no fallback to an Add.
                node.Attributes["value"].Value = arr1[0].ToString();
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_iPSectorNum fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        //修改语言配置
        public XmlNode AlterConfig_language(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // Nothing checks that node is a language element, so any node carrying a value
                // attribute, such as IPSectorNum, would be changed.
                node.Attributes["value"].Value = arr1[0].ToString();
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_language fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        //修改当前循环个数配置
        public XmlNode AlterConfig_scanningNum(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // If the root is passed instead of the scanningNum element and the root has no
                // value attribute, the call throws; the exception is logged and nothing changes.
                node.Attributes["value"].Value = arr1[0].ToString();
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_scanningNum fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }




        /// <summary>
        /// 读取矿机类型
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> LoadConfig_TypeList(XmlDocument xml, XmlElement root, Dictionary<string, Dictionary<string, string>> TypeList)
        {
            // Types are keyed by name, which is also kept in the inner dictionary along with
            // twelve other attributes. All thirteen must be present or the load stops at that
            // type, and a repeated name throws in Add and stops it too.
            TypeList = new Dictionary<string, Dictionary<string, string>>();
            try
            {
                if (root.GetElementsByTagName("TypeList").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["TypeList"];
                    if (xe.ChildNodes.Count > 0)
                    {
                        XmlNodeList xnl = xe.ChildNodes;
                        foreach (XmlNode xn in xnl)
                        {
                            Dictionary<string, string> temp = new Dictionary<string, string>();
                            temp.Add("name", xn.Attributes["name"].Value);//展示的名称
                            temp.Add("short_name", xn.Attributes["short_name"].Value);//typeversion里File type
                            temp.Add("coin", xn.Attributes["coin"].Value);//coin
                            temp.Add("enable", xn.Attributes["enable"].Value);//是否控制
                            temp.Add("hashrate", xn.Attributes["hashrate"].Value);//最小算力
                            temp.Add("min_fan_num", xn.Attributes["min_fan_num"].Value);//最小风扇个数
                            temp.Add("min_fan_speed", xn.Attributes["min_fan_speed"].Value);//最小风扇转速
                            temp.Add("min_temp_num", xn.Attributes["min_temp_num"].Value);//最小温度传感器个数
                            temp.Add("max_temp", xn.Attributes["max_temp"].Value);//最大温度
                            temp.Add("temp_diff", xn.Attributes["temp_diff"].Value);//温差
                            temp.Add("min_chain_num", xn.Attributes["min_chain_num"].Value);//最小链路数
                            temp.Add("min_chip_num", xn.Attributes["min_chip_num"].Value);//最小芯片数
                            temp.Add("hw", xn.Attributes["hw"].Value);//最大硬件错误数
                            TypeList.Add(xn.Attributes["name"].Value, temp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("LoadConfig_TypeList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return TypeList;
        }

        /// <summary>
        /// 增加矿机类型
        /// </summary>
        public XmlNode AddConfig_TypeList(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // Add takes thirteen items in the same order as the load: name, short_name, coin,
                // enable, hashrate, then the fan, temperature, chain and chip limits, and finally
                // hw.
                XmlElement data = xmlDoc.CreateElement("Type");
                data.SetAttribute("name", arr1[0].ToString());
                data.SetAttribute("short_name", arr1[1].ToString());
                data.SetAttribute("coin", arr1[2].ToString());
                data.SetAttribute("enable", arr1[3].ToString());
                data.SetAttribute("hashrate", arr1[4].ToString());
                data.SetAttribute("min_fan_num", arr1[5].ToString());
                data.SetAttribute("min_fan_speed", arr1[6].ToString());
                data.SetAttribute("min_temp_num", arr1[7].ToString());
                data.SetAttribute("max_temp", arr1[8].ToString());
                data.SetAttribute("temp_diff", arr1[9].ToString());
                data.SetAttribute("min_chain_num", arr1[10].ToString());
                data.SetAttribute("min_chip_num", arr1[11].ToString());
                data.SetAttribute("hw", arr1[12].ToString());
                // All thirteen reads happen before the append, so an arr1 of twelve items leaves
                // node unchanged.
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_TypeList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 修改矿机类型
        /// </summary>
        public XmlNode AlterConfig_TypeList(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                if (node.ChildNodes.Count < 1)
                {
                    // The modify list has no short_name or coin, so the add gets them empty.
                    return AddConfig_TypeList(xmlDoc, node, new ArrayList { arr1[0], "", "", arr1[1], arr1[2], arr1[3], arr1[4], arr1[5], arr1[6], arr1[7], arr1[8], arr1[9], arr1[10] });
                }
                foreach (XmlNode xn in node.ChildNodes)
                {
                    // Alter takes eleven items: the name to match, then enable through hw in Add's
                    // order without short_name and coin, so Alter's arr1[1] is Add's arr1[3]. The
                    // short_name and coin of an existing type are never changed.
                    if (xn.Attributes["name"].Value == arr1[0].ToString())
                    {
                        xn.Attributes["enable"].Value = arr1[1].ToString();
                        xn.Attributes["hashrate"].Value = arr1[2].ToString();
                        xn.Attributes["min_fan_num"].Value = arr1[3].ToString();
                        xn.Attributes["min_fan_speed"].Value = arr1[4].ToString();
                        xn.Attributes["min_temp_num"].Value = arr1[5].ToString();
                        xn.Attributes["max_temp"].Value = arr1[6].ToString();
                        xn.Attributes["temp_diff"].Value = arr1[7].ToString();
                        xn.Attributes["min_chain_num"].Value = arr1[8].ToString();
                        xn.Attributes["min_chip_num"].Value = arr1[9].ToString();
                        xn.Attributes["hw"].Value = arr1[10].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_TypeList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 读取报警属性值
        /// </summary>
        public Dictionary<string, string> LoadConfig_AlarmColumns(XmlDocument xml, XmlElement root, Dictionary<string, string> AlarmColumns)
        {
            AlarmColumns = new Dictionary<string, string>();
            try
            {
                if (root.GetElementsByTagName("AlarmColumns").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["AlarmColumns"];
                    if (xe.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode xn in xe.ChildNodes)
                        {
                            // Each alarm column's name maps directly to its enable text. A
                            // repeated name throws and ends the load there.
                            AlarmColumns.Add(xn.Attributes["name"].Value, xn.Attributes["enable"].Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("LoadConfig_AlarmColumns fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return AlarmColumns;
        }

        /// <summary>
        /// 增加报警属性值
        /// </summary>
        public XmlNode AddConfig_AlarmColumns(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // Add and Alter share the name, enable layout, which lets Alter pass arr1 through
                // unchanged when the list is empty.
                XmlElement data = xmlDoc.CreateElement("AlarmColumn");
                data.SetAttribute("name", arr1[0].ToString());
                data.SetAttribute("enable", arr1[1].ToString());
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_AlarmColumns fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }

        /// <summary>
        /// 修改报警属性值
        /// </summary>
        public XmlNode AlterConfig_AlarmColumns(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                if (node.ChildNodes.Count < 1)
                {
                    return AddConfig_AlarmColumns(xmlDoc, node, arr1);
                }
                foreach (XmlNode xn in node.ChildNodes)
                {
                    // Only the first element with a matching name is updated, and an unknown name
                    // changes nothing.
                    if (xn.Attributes["name"].Value == arr1[0].ToString())
                    {
                        xn.Attributes["enable"].Value = arr1[1].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("AlterConfig_AlarmColumns fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }


        /// <summary>
        /// 读取固件
        /// </summary>
        public Dictionary<string, ArrayList> LoadConfig_FirList(XmlDocument xml, XmlElement root, Dictionary<string, ArrayList> List)
        {
            // Unlike the other loads, repeated keys are expected here: files are grouped by name
            // into lists, in document order.
            List = new Dictionary<string, ArrayList>();
            try
            {
                if (root.GetElementsByTagName("FirList").Count > 0)
                {
                    XmlElement xe = xml.DocumentElement["FirList"];
                    if (xe.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode xn in xe.ChildNodes)
                        {
                            // For example, children (A, f1), (A, f2), (B, f3) give A mapped to
                            // [f1, f2] and B mapped to [f3].
                            if (List.ContainsKey(xn.Attributes["name"].Value))
                            {
                                ArrayList arr = List[xn.Attributes["name"].Value];
                                arr.Add(xn.Attributes["filename"].Value);
                            }
                            else
                            {
                                ArrayList arr = new ArrayList();
                                arr.Add(xn.Attributes["filename"].Value);
                                List.Add(xn.Attributes["name"].Value, arr);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                config.SaveLog("LoadConfig_FirList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            // A failing child ends the loop, but the filenames grouped before it are still
            // returned.
            return List;
        }

        /// <summary>
        /// 增加固件
        /// </summary>
        public XmlNode AddConfig_FirList(XmlDocument xmlDoc, XmlNode node, ArrayList arr1)
        {
            try
            {
                // There is no Alter method for firmware. Entries are only appended, and appending
                // the same pair twice lists the file twice.
                XmlElement data = xmlDoc.CreateElement("file");
                // Name comes first and filename second, matching the attributes the load groups
                // by.
                data.SetAttribute("name", arr1[0].ToString());
                data.SetAttribute("filename", arr1[1].ToString());
                node.AppendChild(data);
            }
            catch (Exception ex)
            {
                config.SaveLog("AddConfig_FirList fail line:" + ex.StackTrace + ",error:" + ex.Message);
            }
            return node;
        }
    }
}
