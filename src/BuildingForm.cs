/*
 * Loads two save files that are stored as Base64 text of Rijndael-ECB-encrypted JSON, finds the
 * home village's area and block in the world data, and shows that village's building slots as
 * buttons on a 13×13 grid. Clicking an occupied grid button moves its building to a pending list
 * and leaves an empty slot. Clicking a pending button selects it, and clicking an empty slot then
 * places it there. Until save, the buttons are the only record of edits: Name holds the slot
 * index, Tag the building type, and Text the level. Saving is refused while anything is pending;
 * otherwise it backs up the building file, writes every grid button back into the building data
 * and re-encrypts the file.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TaiWuMove
{
    public class BuildingForm : Form
    {
        private String saveWorldPath;
        private String saveBuildingPath;
        private Data.SaveData world;
        private Data.HomeBuildingData building;
        /// <summary>
        /// All grid tooltips are set on this instance, not on the designer's toolTip1.
        /// </summary>
        private ToolTip m_ToolTip = new ToolTip() { InitialDelay = 200, AutoPopDelay = 10000, ReshowDelay = 200, ShowAlways = true, IsBalloon=true };
        private String tip = "";
        /// <summary>
        /// "-" means no pending building is selected; otherwise this holds the Name of the selected
        /// pending-list button, such as "list17".
        /// </summary>
        private String movingId = "-";

        public BuildingForm(String saveFilePath)
        {
            InitializeComponent();
            // The folder path is joined by plain concatenation, so saveFilePath must already end
            // with a directory separator.
            saveWorldPath = saveFilePath + "TW_Save_Date_4.tw";
            saveBuildingPath = saveFilePath + "TW_Save_Date_2.tw";
        }

        /// <summary>
        /// Maps building type to a row of columns read from Building.txt; column 0 gives the button
        /// label and column 99 the tooltip text.
        /// </summary>
        private Dictionary<int, Dictionary<int, String>> buildingDate = new Dictionary<int, Dictionary<int, String>>();
        //2021加载建筑相关
        private void BuildingForm_Load(object sender, EventArgs e)
        {
            world = LoadSaveData(saveWorldPath);
            // Must follow LoadSaveData, since GetTwId reads world; tw[0] is the area id and tw[1]
            // the block's field 90, and both index the building data.
            tw = GetTwId();

            building = LoadHomeData(saveBuildingPath);

            // Reads Building.txt from the working directory; passing -1 keeps every column.
            GetData("Building", buildingDate,-1);
            
            // TableLayoutPanel fills cells in the order controls are added, so a slot's grid cell
            // comes from the order these keys enumerate in, not from homeIndex itself.
            foreach (int homeIndex in building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])].Keys)
            {
                var type = building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][0];
                var level = building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][1];
                Button button = new Button();
                // Level 0 gets no "Lv:" line, and save reads a missing "\r\nLv:" as level 0, so
                // this text format is the only place the level survives.
                if (level != 0)
                {
                    tip = "等级："+level+"。";
                    button.Text = buildingDate[type][0] + "\r\nLv:" + level.ToString();
                }
                else
                {
                    tip = "";
                    button.Text = buildingDate[type][0];
                }
                // Save and clear-all recover the slot index from this name; slot 17 becomes
                // "map17".
                button.Name = "map" + homeIndex;
                button.Tag = type;
                button.Height = 35;
                button.Width = 65;
                m_ToolTip.SetToolTip(button, tip+buildingDate[type][99]);
                buildingPanel.Controls.Add(button);
                button.Click += new EventHandler(button_Click);
            }
        }
        //建筑表格操作
        private void button_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // Tag starts as the loaded int and is later set to the int 0, so it is compared
            // through ToString; an occupied slot is emptied, and an empty slot is filled only if a
            // pending building is selected.
            if (b.Tag.ToString() != "0")
            {
                Button newButton = new Button();
                newButton.Text = b.Text;
                // Keeps the slot index in the pending button's name ("map17" becomes "list17"),
                // which is what movingId stores.
                newButton.Name = b.Name.Replace("map","list");
                newButton.Tag = b.Tag;
                newButton.Height = 35;
                newButton.Width = 65;
                tableBuilgingList.Controls.Add(newButton);
                newButton.Click += new EventHandler(list_button_click);
                // Emptying happens even while a pending building is selected, so clicking an
                // occupied slot never swaps buildings, it only adds another to the list.
                b.Tag = 0;
                b.Text = "空地";
                m_ToolTip.SetToolTip(b, buildingDate[0][99]);
            }
            else if (movingId!="-")
            {
                foreach (Control c in tableBuilgingList.Controls)
                {
                    if (c is Button)
                    {
                        if(c.Name == movingId)
                        {
                            b.Text = c.Text;
                            b.Tag = c.Tag;
                            // Recovers the level by stripping the name and "\r\nLv:" from the
                            // text: "Name\r\nLv:3" leaves "3", giving the tooltip prefix "等级：3。".
                            tip = b.Text.Contains("\r\nLv:") ? "等级：" + b.Text.Replace(buildingDate[(int)b.Tag][0]+"\r\nLv:","") + "。" : "";
                            m_ToolTip.SetToolTip(b, tip+buildingDate[(int)b.Tag][99]);
                            tableBuilgingList.Controls.Remove(c);
                            movingId = "-";
                        }
                    }
                }
            }
        }
        //待安置建筑列表操作
        private void list_button_click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // Only records the selection; nothing moves until an empty grid slot is clicked, and
            // clicking another pending button replaces it.
            movingId = b.Name;
        }

        //清除全部建筑
        private void button1_Click(object sender, EventArgs e)
        {
            // Walks slot indexes 0 to 168, one per cell of the 13×13 grid, and finds each button
            // by its map name anywhere among the child controls.
            for(int i = 0; i < 13*13; i++)
            {
                Control[] c = this.Controls.Find("map"+ i.ToString(), true);
                // Empty slots and type 1001 stay where they are; every other building goes to the
                // pending list.
                if (c[0].Tag.ToString() != "0" && c[0].Tag.ToString() != "1001")
                {
                    Button newButton = new Button();
                    newButton.Text = c[0].Text;
                    newButton.Name = c[0].Name.Replace("map", "list");
                    newButton.Tag = c[0].Tag;
                    newButton.Height = 35;
                    newButton.Width = 65;
                    tableBuilgingList.Controls.Add(newButton);
                    newButton.Click += new EventHandler(list_button_click);
                    c[0].Tag = 0;
                    c[0].Text = "空地";
                    m_ToolTip.SetToolTip(c[0], buildingDate[0][99]);
                }
            }
        }

        //保存修改
        private void button2_Click(object sender, EventArgs e)
        {
            //如果还有未摆放的建筑，则不保存
            foreach (Control c in tableBuilgingList.Controls)
            {
                // Any button in the pending list blocks saving, so every moved building must be
                // placed first.
                if (c is Button)
                {
                    MessageBox.Show("还有未摆放的建筑，全部摆放完成再保存！");
                    return;
                }
            }
            
            //备份存档
            String bakFile = saveBuildingPath.Replace("TW_Save_Date_2.tw", "TW_Save_Date_2.tw." + DateTime.Now.ToString("yyyyMMddHHmmss")) + ".bak";
            // The backup name is the save file name plus a yyyyMMddHHmmss timestamp and ".bak"; no
            // copy is made when the save file does not exist.
            if (File.Exists(saveBuildingPath))
            {
                System.IO.File.Copy(saveBuildingPath, bakFile, true);
                FileInfo fi = new FileInfo(bakFile);
                // Resets the backup's write time so it shows when the backup was taken rather than
                // the source's time.
                fi.LastWriteTime = DateTime.Now;
            }

            //保存新位置
            foreach (Control c in buildingPanel.Controls)
            {
                if (c is Button)
                {
                    // Strips "map" from the name to get the slot index the button was created for.
                    int homeIndex = Int32.Parse(c.Name.Replace("map", ""));
                    building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][0] = Int32.Parse(c.Tag.ToString());
                    // Empty slots and slots whose text has no level line are written as level 0;
                    // otherwise the number after "\r\nLv:" is parsed.
                    if (c.Tag.ToString() == "0" || !c.Text.Contains("\r\nLv:"))
                        building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][1] = 0;
                    else
                        building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][1] = Int32.Parse(c.Text.Replace(buildingDate[(int)c.Tag][0] + "\r\nLv:", ""));

                    // The third field is 1 for types 1002 to 3611 inclusive (type 2000 gives 1), 2
                    // for type 1001, and 0 for everything else, including empty slots.
                    if (Int32.Parse(c.Tag.ToString()) >= 1002 && Int32.Parse(c.Tag.ToString()) <= 3611)
                        building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][2] = 1;
                    else if (Int32.Parse(c.Tag.ToString()) == 1001)
                        building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][2] = 2;
                    else
                        building._homeBuildingsDate[Int32.Parse(tw[0])][Int32.Parse(tw[1])][homeIndex][2] = 0;
                }
            }
            //写回存档
            SetData(saveBuildingPath, building);

            MessageBox.Show("已更新存档，旧存档位置：" + bakFile + "！");
        }

        /// <summary>
        /// Reload discards unsaved edits: this form hides, SaveFileForm runs modally, and this form
        /// closes once that dialog returns.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Hide();
            SaveFileForm saveFileForm = new SaveFileForm();
            saveFileForm.ShowDialog();
            this.Close();
        }

        #region 2021获取数据安置建筑相关

        //加载世界类本体
        public Data.SaveData LoadSaveData(String path)
        {
            return (Data.SaveData)GetData(path,typeof(Data.SaveData));
        }
        //加载建筑类本体
        public Data.HomeBuildingData LoadHomeData(string path)
        {
            return (Data.HomeBuildingData)GetData(path, typeof(Data.HomeBuildingData));
        }

        //获取文件到数据集
        public Object GetData(string fileName, Type pType)
        {
            // Both this and SetData forward to the _old methods, so switching the file format only
            // needs these two wrappers changed.
            return this._oldGetData(fileName, pType);
        }
        //保存数据集到文件
        private void SetData(string fileName, Object pObject)
        {
            this._oldSetData(fileName, pObject);
        }
        //获取文件到数据集老方法
        public Object _oldGetData(string fileName, Type pType)
        {
            // Reads the whole file as one string, which must be Base64 text.
            StreamReader streamReader = File.OpenText(fileName);
            string pString = streamReader.ReadToEnd();
            streamReader.Close();
            // Uses the same key string as _oldSetData; the two must match or a written file can't
            // be read back.
            pString = this.RijndaelDecrypt(pString, "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            return this.DeserializeObject(pString, pType);
        }
        //保存数据集到文件老方法
        private void _oldSetData(string fileName, Object pObject)
        {
            string pString = this.SerializeObject(pObject);
            pString = this.RijndaelEncrypt(pString, "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            // CreateText overwrites the existing file, which is why the backup copy is made before
            // SetData runs.
            StreamWriter streamWriter = File.CreateText(fileName);
            streamWriter.Write(pString);
            streamWriter.Flush();
            streamWriter.Close();
        }
        //解密
        private String RijndaelDecrypt(string pString, string pKey)
        {
            // The key bytes are the UTF-8 bytes of the key string, so their length must be a size
            // Rijndael accepts; ECB mode uses no IV, and PKCS7 padding is removed after
            // decryption.
            byte[] keyArray = Encoding.UTF8.GetBytes(pKey);
            byte[] toDecryptArray = Convert.FromBase64String(pString);
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Key = keyArray;
            rijndaelManaged.Mode = CipherMode.ECB;
            rijndaelManaged.Padding = PaddingMode.PKCS7;
            byte[] resultArray = rijndaelManaged.CreateDecryptor().TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
            return Encoding.UTF8.GetString(resultArray);
        }
        //加密
        private String RijndaelEncrypt(string pString, string pKey)
        {
            // Mirrors RijndaelDecrypt: UTF-8 text is encrypted with the same key, mode and
            // padding, then Base64-encoded.
            byte[] keyArray = Encoding.UTF8.GetBytes(pKey);
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(pString);
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Key = keyArray;
            rijndaelManaged.Mode = CipherMode.ECB;
            rijndaelManaged.Padding = PaddingMode.PKCS7;
            byte[] resultArray = rijndaelManaged.CreateEncryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }


        /// <summary>
        /// Set once at load by GetTwId; every lookup into the building data parses tw[0] and tw[1]
        /// again.
        /// </summary>
        List<String> tw;
        //获取太吾村id
        private List<String> GetTwId()
        {
            // Scans every block of every area for field 98 equal to "太吾村" and appends that area id
            // and the block's field 90; callers use only the first pair, and with no match the
            // list is empty and tw[0] throws.
            List<String> idList = new List<String>();
            foreach (int areaId in world._newWorldDate.Keys)
            {
                foreach (int blockId in world._newWorldDate[areaId].Keys)
                {
                    if (world._newWorldDate[areaId][blockId].Keys.Contains(98) && world._newWorldDate[areaId][blockId][98]== "太吾村")
                    {
                        idList.Add(areaId.ToString());
                        idList.Add(world._newWorldDate[areaId][blockId][90]);
                    }
                }
            }
            return idList;
        }
        //读取文件到指定字典
        private void GetData(String dateName,Dictionary<int,Dictionary<int,String>> dateList,int passDateIndex=-1)
        {
            // Clears the target first, so reloading replaces rows instead of adding duplicates.
            dateList.Clear();
            string text = File.ReadAllText(dateName + ".txt");
            string[] lines = text.Replace("\r", "").Split('\n');
            // The first line is a header whose cells give the column index for each position; "#"
            // or empty header cells drop that column.
            string[] dateIndexes = lines[0].Split(',');
            // The header line is also visited here and is skipped only because its first cell is
            // "#" or empty.
            for (int i = 0; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(',');
                if (cells[0] != "#" && cells[0] != "")
                {
                    Dictionary<int, String> row = new Dictionary<int, String>();
                    for (int j = 0; j < dateIndexes.Length; j++)
                    {
                        if (dateIndexes[j] != "#" && dateIndexes[j] != "" && Int32.Parse(dateIndexes[j]) != passDateIndex)
                        {
                            // For header "#,0,99" and line "1001,name,tip", the row becomes
                            // {0:"name", 99:"tip"} under key 1001.
                            row.Add(Int32.Parse(dateIndexes[j]), cells[j]);
                        }
                    }
                    // A repeated id in the first cell throws from Dictionary.Add.
                    dateList.Add(Int32.Parse(cells[0]), row);
                }
            }
        }
        //序列化
        private string SerializeObject(Object pObject)
        {
            // Uses Json.NET default settings; DeserializeObject must see the same shape to rebuild
            // the data classes.
            return JsonConvert.SerializeObject(pObject);
        }
        //反序列化
        private Object DeserializeObject(string pString, Type pType)
        {
            return JsonConvert.DeserializeObject(pString, pType);
        }

        #endregion

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid has 13 columns and 13 rows of 40-pixel cells, matching the 169 slots clear-all
        /// walks.
        /// </summary>
        private TableLayoutPanel buildingPanel;
        private ToolTip toolTip1;
        private Button button2;
        private Button button1;
        /// <summary>
        /// The pending list has 4 columns and 25 rows and scrolls when it overflows.
        /// </summary>
        private TableLayoutPanel tableBuilgingList;
        private Button button3;
        private GroupBox groupBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buildingPanel = new TableLayoutPanel();
            this.toolTip1 = new ToolTip(this.components);
            this.button2 = new Button();
            this.button1 = new Button();
            this.tableBuilgingList = new TableLayoutPanel();
            this.button3 = new Button();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buildingPanel
            // 
            this.buildingPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.OutsetPartial;
            this.buildingPanel.ColumnCount = 13;
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.buildingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 78F));
            this.buildingPanel.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buildingPanel.Location = new Point(12, 12);
            this.buildingPanel.Name = "buildingPanel";
            this.buildingPanel.RowCount = 13;
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.buildingPanel.Size = new Size(954, 562);
            this.buildingPanel.TabIndex = 7;
            // 
            // button2
            // 
            this.button2.Location = new Point(1188, 12);
            this.button2.Name = "button2";
            this.button2.Size = new Size(97, 63);
            this.button2.TabIndex = 9;
            this.button2.Text = "保存存档";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(973, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(102, 63);
            this.button1.TabIndex = 8;
            this.button1.Text = "移走所有建筑";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // tableBuilgingList
            // 
            this.tableBuilgingList.AutoScroll = true;
            this.tableBuilgingList.BackgroundImageLayout = ImageLayout.None;
            this.tableBuilgingList.ColumnCount = 4;
            this.tableBuilgingList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableBuilgingList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableBuilgingList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableBuilgingList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableBuilgingList.Location = new Point(6, 20);
            this.tableBuilgingList.Name = "tableBuilgingList";
            this.tableBuilgingList.RowCount = 25;
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableBuilgingList.Size = new Size(301, 467);
            this.tableBuilgingList.TabIndex = 4;
            // 
            // button3
            // 
            this.button3.Location = new Point(1081, 12);
            this.button3.Name = "button3";
            this.button3.Size = new Size(101, 63);
            this.button3.TabIndex = 11;
            this.button3.Text = "重新载入存档";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableBuilgingList);
            this.groupBox1.Location = new Point(973, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(312, 493);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "待摆放建筑列表";
            // 
            // BuildingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1297, 586);
            this.Controls.Add(this.buildingPanel);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "BuildingForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "太吾建筑移动";
            this.Load += new EventHandler(this.BuildingForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
