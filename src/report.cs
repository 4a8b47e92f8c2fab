/*
 * Shows a grid of miner types, where each row is one type and each column is an alarm setting, and
 * saves what the user edits back into the shared config. The Load handler first builds the column
 * map and the check-box header cells, then fills one row per entry in config.TypeList. Clicking a
 * header check box updates checklist through one handler per column. The save button checks every
 * row's text against fixed formats and stops at the first bad value. When all rows pass, it writes
 * the header states and each row to the config, asks for confirmation, then reloads both sections
 * and closes.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Drawing;

namespace MinerTool
{
    public partial class report : Form
    {

        /// <summary>
        /// Config passed in by the caller. Load reads TypeList and AlarmColumns from it, and save
        /// writes both sections back through EditConfig.
        /// </summary>
        private CConfig config = null;
        /// <summary>
        /// Maps each alarm column name to "True" or "False", mirroring its header check box.
        /// resetCell fills it from config.AlarmColumns, the header handlers update it, and save
        /// writes every key except "name" and "enable".
        /// </summary>
        public Dictionary<string, string> checklist = new Dictionary<string, string>();
        /// <summary>
        /// Maps a TypeList key to a cell index in a new row. resetCell fills it, and its numbers
        /// must match the designer's column order: enable 0, name 1, hashrate 2, and so on to hw
        /// 10.
        /// </summary>
        public Dictionary<string, int> columnindex = new Dictionary<string, int>();


        /// <summary>
        /// Used only in Load, to send the window the blank icon and the form's own icon.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Frees the icon handle created from the blank bitmap once the window handle is destroyed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        static extern bool DestroyIcon(IntPtr hIcon);

       

        /// <summary>
        /// Only stores the config here. The grid is filled later by the Load handler, which needs
        /// the designer columns that InitializeComponent creates.
        /// </summary>
        public report(CConfig config)
        {
            InitializeComponent();
            this.config = config;
                       

        }
        
       
        /// <summary>
        /// Runs once when the form loads. It builds the column map and header cells, then adds one
        /// grid row per miner type.
        /// </summary>
        private void report_Load(object sender, EventArgs e)
        {

            // Only when IsOshow is 1 does the window get a transparent small icon in place of the
            // form's icon.
            if (config.IsOshow == 1)
            {

                // A new Bitmap of this size has every pixel transparent, so the icon made from it
                // is blank.
                Bitmap bm = new Bitmap(SystemInformation.SmallIconSize.Width, SystemInformation.SmallIconSize.Height);
                IntPtr smallIcon = bm.GetHicon();
                // GetHicon makes its own icon handle, so the bitmap can be freed at once while
                // smallIcon stays valid.
                bm.Dispose();
                // Passes the blank icon handle with wParam 0.
                SendMessage(this.Handle, (0x0080), (IntPtr)0, smallIcon);
                // Passes the form's own icon with wParam 1, so only the wParam 0 slot shows the
                // blank one.
                SendMessage(this.Handle, (0x0080), (IntPtr)1, this.Icon.Handle);
                // The window keeps using the blank icon, so it is destroyed with the window.
                HandleDestroyed += delegate { DestroyIcon(smallIcon); };
            }

            // Must run before the rows are filled, because the loop below looks up cell indexes in
            // columnindex. Because it uses Dictionary.Add, a second call would throw on duplicate
            // keys.
            resetCell();

            // With no types configured the grid stays empty, and save then skips both validation
            // and the row writes.
            if (config.TypeList.Count > 0)
            {
                for (int i = 0; i < config.TypeList.Count; i++)
                {
                    // Reads the i-th entry by position, so rows appear in the collection's
                    // enumeration order.
                    KeyValuePair<string, Dictionary<string, string>> typeEntry = config.TypeList.ElementAt(i);
                    DataGridViewRow my_dgvr = new DataGridViewRow();
                    // Gives the row one cell per grid column, so the indexes from columnindex can
                    // be used directly.
                    my_dgvr.CreateCells(dataGridView1);

                    Dictionary<string, string> list = typeEntry.Value;
                    foreach (KeyValuePair<string, string> kvp in list)
                    {
                        // These two keys have no column in the grid and are left out of the row.
                        if (!(kvp.Key == "short_name" || kvp.Key == "coin"))
                        {
                            // The enable column holds check boxes, so its text becomes a bool.
                            // Only the exact string "True" gives true; "true", "1" or an empty
                            // string all give false.
                            if (kvp.Key == "enable")
                            {
                                if (kvp.Value == "True")
                                {
                                    my_dgvr.Cells[columnindex[kvp.Key]].Value = true;
                                }
                                else
                                {
                                    my_dgvr.Cells[columnindex[kvp.Key]].Value = false;
                                }
                            }
                            else
                            {
                                // Every other key must be in columnindex, or the dictionary
                                // indexer throws KeyNotFoundException and the rest of Load is
                                // skipped.
                                my_dgvr.Cells[columnindex[kvp.Key]].Value = kvp.Value;
                            }
                        }
                    }
                    this.dataGridView1.Rows.Add(my_dgvr);


                }
            }



        }

        /// <summary>
        /// Closes without saving. Edits in the grid and header check boxes are dropped, because
        /// nothing reaches the config until save.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            Close();

        }

        /// <summary>
        /// For each of the nine alarm columns, reads its flag from config.AlarmColumns, stores it
        /// in checklist, and installs a check-box header cell with that state. It also records each
        /// key's cell index in columnindex. Each flag key must exist in AlarmColumns, or the
        /// indexer throws.
        /// </summary>
        private void resetCell()
        {
            // The name column has a plain header with no check box, so it gets no checklist entry
            // here.
            columnindex.Add("name", 1);
            datagridviewCheckboxHeaderCell ch2 = new datagridviewCheckboxHeaderCell();
            // Any value other than exactly "True" leaves the column unchecked and is stored as
            // "False".
            if (config.AlarmColumns["hashrate"] == "True")
            {
                checklist.Add("hashrate", "True");
                ch2.setCheck = true;

            }
            else
            {
                checklist.Add("hashrate", "False");
                ch2.setCheck = false;
            }
            // Each column has its own handler, so a click updates only that column's key in
            // checklist.
            ch2.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked2);
            // The designer creates every alarm column as a DataGridViewTextBoxColumn, so this cast
            // returns a column and not null.
            DataGridViewTextBoxColumn column2 = dataGridView1.Columns["hashrate"] as DataGridViewTextBoxColumn;
            column2.HeaderCell = ch2;
            // Setting a new HeaderCell drops the designer's header text, so the text is set again
            // from the resource lookup. The leading spaces push the text right, past the check box
            // that Paint draws two pixels in from the cell's left edge.
            column2.HeaderCell.Value = "  " + config.resourceManagerFnc("最低算力");




            // hashrate is cell 2. The next eight blocks repeat the same pattern for one column
            // each.
            columnindex.Add("hashrate", 2);
            datagridviewCheckboxHeaderCell ch3 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["min_fan_num"] == "True")
            {
                checklist.Add("min_fan_num", "True");
                ch3.setCheck = true;
            }
            else
            {
                checklist.Add("min_fan_num", "False");
                ch3.setCheck = false;
            }

            ch3.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked3);
            DataGridViewTextBoxColumn column3 = dataGridView1.Columns["min_fan_num"] as DataGridViewTextBoxColumn;
            column3.HeaderCell = ch3;
            column3.HeaderCell.Value = "  " + config.resourceManagerFnc("最小风扇数");



            // Each Add here records the index of the column configured just above it.
            columnindex.Add("min_fan_num", 3);
            datagridviewCheckboxHeaderCell ch4 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["min_fan_speed"] == "True")
            {
                checklist.Add("min_fan_speed", "True");
                ch4.setCheck = true;
            }
            else
            {
                checklist.Add("min_fan_speed", "False");
                ch4.setCheck = false;
            }

            ch4.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked4);
            DataGridViewTextBoxColumn column4 = dataGridView1.Columns["min_fan_speed"] as DataGridViewTextBoxColumn;
            column4.HeaderCell = ch4;
            column4.HeaderCell.Value = "  " + config.resourceManagerFnc("风扇转速(r/min)");



            columnindex.Add("min_fan_speed", 4);
            datagridviewCheckboxHeaderCell ch5 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["min_temp_num"] == "True")
            {
                checklist.Add("min_temp_num", "True");
                ch5.setCheck = true;
            }
            else
            {
                checklist.Add("min_temp_num", "False");
                ch5.setCheck = false;
            }

            ch5.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked5);
            DataGridViewTextBoxColumn column5 = dataGridView1.Columns["min_temp_num"] as DataGridViewTextBoxColumn;
            column5.HeaderCell = ch5;
            column5.HeaderCell.Value = "  " + config.resourceManagerFnc("温感器数");



            columnindex.Add("min_temp_num", 5);
            datagridviewCheckboxHeaderCell ch6 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["max_temp"] == "True")
            {
                checklist.Add("max_temp", "True");
                ch6.setCheck = true;
            }
            else
            {
                checklist.Add("max_temp", "False");
                ch6.setCheck = false;
            }

            ch6.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked6);
            DataGridViewTextBoxColumn column6 = dataGridView1.Columns["max_temp"] as DataGridViewTextBoxColumn;
            column6.HeaderCell = ch6;
            column6.HeaderCell.Value = "  " + config.resourceManagerFnc("温度(PCB)");



            columnindex.Add("max_temp", 6);
            datagridviewCheckboxHeaderCell ch7 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["temp_diff"] == "True")
            {
                checklist.Add("temp_diff", "True");
                ch7.setCheck = true;
            }
            else
            {
                checklist.Add("temp_diff", "False");
                ch7.setCheck = false;
            }

            ch7.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked7);
            DataGridViewTextBoxColumn column7 = dataGridView1.Columns["temp_diff"] as DataGridViewTextBoxColumn;
            column7.HeaderCell = ch7;
            column7.HeaderCell.Value = "  " + config.resourceManagerFnc("温差");


            // The indexes run in the same order as the designer's column list.
            columnindex.Add("temp_diff", 7);
            datagridviewCheckboxHeaderCell ch8 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["min_chain_num"] == "True")
            {
                checklist.Add("min_chain_num", "True");
                ch8.setCheck = true;
            }
            else
            {
                checklist.Add("min_chain_num", "False");
                ch8.setCheck = false;
            }

            ch8.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked8);
            DataGridViewTextBoxColumn column8 = dataGridView1.Columns["min_chain_num"] as DataGridViewTextBoxColumn;
            column8.HeaderCell = ch8;
            column8.HeaderCell.Value = "  " + config.resourceManagerFnc("最小链条数");





            columnindex.Add("min_chain_num", 8);
            datagridviewCheckboxHeaderCell ch9 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["min_chip_num"] == "True")
            {
                checklist.Add("min_chip_num", "True");
                ch9.setCheck = true;
            }
            else
            {
                checklist.Add("min_chip_num", "False");
                ch9.setCheck = false;
            }

            ch9.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked9);
            DataGridViewTextBoxColumn column9 = dataGridView1.Columns["min_chip_num"] as DataGridViewTextBoxColumn;
            column9.HeaderCell = ch9;
            column9.HeaderCell.Value = "  " + config.resourceManagerFnc("最小芯片数");



            columnindex.Add("min_chip_num", 9);
            datagridviewCheckboxHeaderCell ch10 = new datagridviewCheckboxHeaderCell();
            if (config.AlarmColumns["hw"] == "True")
            {
                checklist.Add("hw", "True");
                ch10.setCheck = true;
            }
            else
            {
                checklist.Add("hw", "False");
                ch10.setCheck = false;
            }




            ch10.OnCheckBoxClicked += new datagridviewCheckboxHeaderCell.HeaderEventHander(ch_OnCheckBoxClicked10);
            DataGridViewTextBoxColumn column10 = dataGridView1.Columns["hw"] as DataGridViewTextBoxColumn;
            column10.HeaderCell = ch10;
            column10.HeaderCell.Value = "  " + config.resourceManagerFnc("硬件错误率");



            // hw is the last column, at index 10.
            columnindex.Add("hw", 10);

            // The check-box column comes first in the designer, so enable is cell 0. It is added
            // last because it has no header check box.
            columnindex.Add("enable", 0);


        }
        /// <summary>
        /// Stores the header state under "name". The save loop skips the "name" key, so this value
        /// never reaches the config.
        /// </summary>
        private void ch_OnCheckBoxClicked1(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["name"] = "True";
            }
            else
            {

                checklist["name"] = "False";

            }
        }
        /// <summary>
        /// Called by the hashrate header cell after it toggles. CheckedState already holds the new
        /// state, which is stored as the string "True" or "False".
        /// </summary>
        private void ch_OnCheckBoxClicked2(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["hashrate"] = "True";
            }
            else
            {

                checklist["hashrate"] = "False";

            }
        }
        /// <summary>
        /// Same pattern for min_fan_num. Handlers 3 to 10 differ only in the checklist key they
        /// write.
        /// </summary>
        private void ch_OnCheckBoxClicked3(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["min_fan_num"] = "True";
            }
            else
            {

                checklist["min_fan_num"] = "False";

            }
        }
        private void ch_OnCheckBoxClicked4(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["min_fan_speed"] = "True";
            }
            else
            {

                checklist["min_fan_speed"] = "False";

            }
        }
        private void ch_OnCheckBoxClicked5(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["min_temp_num"] = "True";
            }
            else
            {

                checklist["min_temp_num"] = "False";

            }
        }
        private void ch_OnCheckBoxClicked6(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["max_temp"] = "True";
            }
            else
            {

                checklist["max_temp"] = "False";

            }
        }
        private void ch_OnCheckBoxClicked7(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["temp_diff"] = "True";
            }
            else
            {

                checklist["temp_diff"] = "False";

            }
        }
        private void ch_OnCheckBoxClicked8(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["min_chain_num"] = "True";
            }
            else
            {

                checklist["min_chain_num"] = "False";

            }
        }
        private void ch_OnCheckBoxClicked9(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["min_chip_num"] = "True";
            }
            else
            {

                checklist["min_chip_num"] = "False";

            }
        }
        /// <summary>
        /// Last header handler, for the hw column.
        /// </summary>
        private void ch_OnCheckBoxClicked10(object sender, datagridviewCheckboxHeaderEventArgs e)
        {


            if (e.CheckedState)
            {

                checklist["hw"] = "True";
            }
            else
            {

                checklist["hw"] = "False";

            }
        }








        /// <summary>
        /// Checks every row and stops at the first bad value: it shows the error in label1 and
        /// returns before anything is written. Only when all rows pass does it write the header
        /// flags and the rows to the config, then ask for confirmation.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {


            if (dataGridView1.Rows.Count > 0)
            {

                // r_alnum accepts letters and digits only. r_num accepts digits only, and an empty
                // string also matches because of the star. r_digits accepts an integer or a
                // decimal such as "0.5" or ".5", but not "5.".
                string r_alnum = "^[a-zA-Z0-9]*$";
                string r_num = "^[0-9]*$";
                string r_digits = @"^[0-9]*(\.[0-9]+)?$";

                // Rows are checked in grid order and columns left to right, so the message always
                // names the first bad value found.
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {

                    // Value.ToString() needs every cell to hold a value. Load fills each column
                    // from the type's entries.
                    string check_s = dataGridView1.Rows[j].Cells["hashrate"].Value.ToString();
                    // Units are tried in this order, and the first one found decides the result,
                    // because the loop either breaks or returns. For "10TH", EH and PH give -1 and
                    // TH is found at 2, which equals 4 - 2, so the value is accepted.
                    ArrayList unitlist = new ArrayList() { "EH", "PH", "TH", "GH", "MH", "KH", "H" };
                    // Stays -1 when the text fails r_alnum, for example "1.5TH" or "10 TH",
                    // because then no unit is searched.
                    int unitIndex = -1;
                    if (Regex.IsMatch(check_s, r_alnum))
                    {
                        foreach (string unit in unitlist)
                        {

                            unitIndex = check_s.IndexOf(unit);
                            if (unitIndex != -1)
                            {
                                // A two-letter unit must end the string. For "10THx", TH is at 2
                                // but Length - 2 is 3, so the value is rejected.
                                int corresponding = check_s.Length - 2;

                                if (unit == "H")
                                {
                                    // The single "H" is only reached when no two-letter unit
                                    // matched. For "10H" it is at 2, which equals 3 - 1, so the
                                    // value is accepted.
                                    corresponding = check_s.Length - 1;
                                }
                                if (corresponding == unitIndex)
                                {
                                    break;
                                }
                                else
                                {
                                    label1.Text = "*" + string.Format(config.resourceManagerFnc("最低算力{0}格式错误") + "，"+ config.resourceManagerFnc("可以参照")+": 10TH", check_s);
                                    return;
                                }

                            }

                        }
                        
                        
                    }
                    // Catches both non-alphanumeric text and text with no unit at all, such as
                    // "100".
                    if (unitIndex == -1)
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最低算力{0}格式错误") + "，"+ config.resourceManagerFnc("可以参照")+": 10TH", check_s);
                        return;
                    }

                 
                    // r_num also accepts an empty cell, so a blank fan count passes.
                    check_s = dataGridView1.Rows[j].Cells["min_fan_num"].Value.ToString();
                    if (!Regex.IsMatch(check_s, r_num))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最少风扇数{0}格式错误") + "，"+ config.resourceManagerFnc("可以参照")+": 3", check_s);
                        return;
                    }

                    check_s = dataGridView1.Rows[j].Cells["min_fan_speed"].Value.ToString();
                    // The dash must be inside the text. "-300", "300-" and "300" are all rejected
                    // before the split.
                    int dashIndex = check_s.IndexOf("-");
                    if (dashIndex == -1 || dashIndex==0 || dashIndex== (check_s.Length - 1))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最低风扇转速{0}格式错误") + "，"+ config.resourceManagerFnc("可以参照")+": 300-7000", check_s);
                        return;
                    }
                    // "300-400-500" splits into three parts and is rejected by the length test
                    // below.
                    string[] speedParts = check_s.Split('-');
                    // The range must have exactly two parts, each a whole number other than zero.
                    // For example, "300-7000" gives 300 and 7000.
                    int low, high;
                    if (speedParts.Length > 2 || !int.TryParse(speedParts[0], out low) || low == 0 || !int.TryParse(speedParts[1], out high) || high == 0)
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最低风扇转速{0}格式错误") + "，"+ config.resourceManagerFnc("可以参照")+": 300-7000", check_s);
                        return;
                    }
                   
                    
                    // The temperature-sensor count uses the same digits-only rule as the fan
                    // count.
                    check_s = dataGridView1.Rows[j].Cells["min_temp_num"].Value.ToString();
                    if (!Regex.IsMatch(check_s, r_num))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最小温感器数{0}格式错误") + "，"+ config.resourceManagerFnc("可以参照")+": 3", check_s);
                        return;
                    }
                  
                    
                    // The highest temperature must be digits only, so negative or decimal values
                    // fail.
                    check_s = dataGridView1.Rows[j].Cells["max_temp"].Value.ToString();
                    if (!Regex.IsMatch(check_s, r_num))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最高温度{0}格式错误") + "，" + config.resourceManagerFnc("可以参照") + ": 125", check_s);
                        return;
                    }

                   



                    // The temperature difference follows the same digits-only rule.
                    check_s = dataGridView1.Rows[j].Cells["temp_diff"].Value.ToString();
                    if (!Regex.IsMatch(check_s, r_num))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("温差{0}格式错误") + "，" + config.resourceManagerFnc("可以参照") + ": 125", check_s);
                        return;
                    }

                    // The chain count follows the same digits-only rule.
                    check_s = dataGridView1.Rows[j].Cells["min_chain_num"].Value.ToString();
                    if (!Regex.IsMatch(check_s, r_num))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最小链条数{0}格式错误") + "，" + config.resourceManagerFnc("可以参照") + ": 125", check_s);
                        return;
                    }

                    // The chip count follows the same digits-only rule.
                    check_s = dataGridView1.Rows[j].Cells["min_chip_num"].Value.ToString();
                    if (!Regex.IsMatch(check_s, r_num))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("最少芯片数{0}格式错误") + "，" + config.resourceManagerFnc("可以参照") + ": 125", check_s);
                        return;
                    }

                    check_s = dataGridView1.Rows[j].Cells["hw"].Value.ToString();
                    // Only hw accepts a decimal, through r_digits, for example "0.5" or ".5".
                    if (!Regex.IsMatch(check_s, r_digits))
                    {
                        label1.Text = "*" + string.Format(config.resourceManagerFnc("硬件错误率{0}格式错误") + "，" + config.resourceManagerFnc("可以参照") + ": 125", check_s);
                        return;
                    }


                }
                                   
                                   

            }



            // Reached when every row passed, or when the grid has no rows.
            config.SaveLog("Alarm settings");

            // Writes one [key, value] pair per alarm column. Keys "name" and "enable" are skipped,
            // so only the nine header flags are saved.
            foreach (KeyValuePair<string, string> kvp in checklist)
            {
                if (!(kvp.Key == "name" || kvp.Key == "enable"))
                {
                    ArrayList colist = new ArrayList();
                    colist.Add(kvp.Key);
                    colist.Add(kvp.Value);

                    config.EditConfig("ROOT/AlarmColumns", colist);

                }


            }


            // Each row is written as one list: name, enable, then the nine alarm values in column
            // order.
            if (dataGridView1.Rows.Count > 0)
            {

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    ArrayList rowValues = new ArrayList();
                    rowValues.Add(dataGridView1.Rows[i].Cells["name"].Value.ToString());
                    // A checked cell holds the bool true, and true.ToString() gives "True". An
                    // unchecked cell gives "False".
                    if (dataGridView1.Rows[i].Cells["enable"].Value.ToString() == "True")
                    {

                        rowValues.Add("True");
                    }
                    else
                    {
                        rowValues.Add("False");
                    }

                    rowValues.Add(dataGridView1.Rows[i].Cells["hashrate"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["min_fan_num"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["min_fan_speed"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["min_temp_num"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["max_temp"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["temp_diff"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["min_chain_num"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["min_chip_num"].Value.ToString());
                    rowValues.Add(dataGridView1.Rows[i].Cells["hw"].Value.ToString());

                    // Called once per row, so a grid with N types makes N writes to the TypeList
                    // section.
                    config.EditConfig("ROOT/TypeList", rowValues);


                }


            }

             // The config has already been written before this dialog appears. If the user closes
             // it without OK, the form stays open with the saved values.
             messagebox msgconfirm = new messagebox(config.resourceManagerFnc("保存成功"),config.resourceManagerFnc("提示"),"OK",config);
            if (msgconfirm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // Setting DialogResult lets the code that opened this form see that the save
                // succeeded.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                // Reloads both sections, so later readers of config see the values just written.
                config.LoadConfig("TypeList");
                config.LoadConfig("AlarmColumns");
                Close();


            }


        }

        /// <summary>
        /// Wired by the designer, but does nothing.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }




    }
}
