using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Text;


namespace CutTextFile
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Matches one or more 第 with optional whitespace, then a run of Arabic digits or Chinese
        /// numerals that may be empty, then optional whitespace and one character from the final
        /// bracket. IsMatch is unanchored, so the heading can sit anywhere in a line, e.g. "正文 第12章
        /// 开始". SearchCutPoint rebuilds this pattern from the keyword box.
        /// </summary>
        private string MatchText = @"(\s*第\s*)+([\d]*|[零|一|二|三|四|五|六|七|八|九|十|百|千|万]*)+(\s*)[部|集|章|节|篇|卷]";
        /// <summary>
        /// Number of entries in Lines. SearchCutPoint keeps it equal to Lines.Length, and it bounds
        /// the scans over Lines.
        /// </summary>
        private int LineCount = 0;
        /// <summary>
        /// Folder chosen in the last save, offered again as the starting folder; it stays empty
        /// until the first save.
        /// </summary>
        private string LastPath = "";
        /// <summary>
        /// Path of the opened file. SearchCutPoint rereads it on every search, so a reload picks up
        /// the file's current contents.
        /// </summary>
        private string FileName = "";
        /// <summary>
        /// These must equal the Name values given to the grid columns in the designer, because
        /// cells are looked up by name.
        /// </summary>
        const string ColName_Index = "colIndex";
        const string ColName_Node = "colNode";
        const string ColName_Opera = "colOperation";

        /// <summary>
        /// Holds the lines after the empty-line and trimming options are applied, and every value
        /// in Lines indexes this array. Save rewrites entries in place when the leading-space
        /// option is on.
        /// </summary>
        string[] TextAll = new string[0];//原始文本
        /// <summary>
        /// Start line of each node, in ascending order, one per grid row. A dropped node holds its
        /// index minus TextAll.Length: with 100 lines, node 37 becomes -63, and restoring gives 37
        /// again. Because every index is below the length, a negative value always means the node
        /// is dropped.
        /// </summary>
        int[] Lines = new int[0];
        /// <summary>
        /// Encoding for the output files only; the encoding menu sets it.
        /// </summary>
        Encoding enc = Encoding.Default;
        

        public frmMain()
        {
            InitializeComponent();
        }

        #region 界面控件事件

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog OpenDia = new OpenFileDialog();
                OpenDia.Filter = "文本文件（*.txt）|*.txt";
                if (OpenDia.ShowDialog() == DialogResult.OK)
                {
                    // Only the path is stored here. SearchCutPoint reads the text, either now or
                    // later through the reload menu item.
                    FileName = OpenDia.FileName;
                    OpenDia.Dispose();
                    this.Text = "小说分章[" + FileName + "]";
                    if(MessageBox.Show("是否自动读取分割节点？ \r\n如果选择\"否\"，您可以在菜单 \"格式选项\" 中选择 \"按自定义关键字读取节点\" 来读入自定义关键字的节点。",
                        "自动读取", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        SearchCutPoint();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FldDial = new FolderBrowserDialog();
            int FileCount = 0;//生成的文件数量
            FldDial.ShowNewFolderButton = true;
            FldDial.Description = "请选择分章后文件的存储路径：";
            if(LastPath.Length > 0)
            {
                FldDial.SelectedPath = LastPath;
            }

            if (FldDial.ShowDialog() == DialogResult.OK)
            {
                string OutFileName = "";
                int NodeIndex = 0;
                StreamWriter OutFile = null;

                LastPath = FldDial.SelectedPath;
                // Progress advances one step per line of TextAll, against the maximum that
                // SearchCutPoint set to TextAll.Length.
                tspb.Value = 0;
                for (int i = 0; i < TextAll.Length; i++, tspb.Value += 1)
                {
                    //获取最前面的节点
                    while ((NodeIndex < LineCount) && (Lines[NodeIndex] < 0))
                        NodeIndex++;

                    //增加首行起始空格数
                    if (chkAddSpace.Checked)
                    {
                        // Both space kinds are trimmed before two full-width spaces are prepended.
                        // Because the result is written back into TextAll, a second save still
                        // gives an indent of exactly two.
                        TextAll[i] = "　　" + TextAll[i].Trim(new char[] { ' ', '　' });
                    }
                    
                    //去空行
                    while ((NodeIndex < Lines.Length) && (i > Lines[NodeIndex]))
                        NodeIndex++;

                    // The loop above also passes dropped nodes, since any negative value is below
                    // i. A line counts as blank when only ordinary or full-width spaces remain.
                    // With the leading-space option on, a line that held only spaces is now two
                    // full-width spaces and is still skipped here.
                    if (chkRemoveEmptyLine.Checked && (TextAll[i].Trim(new char[] { ' ', '　' }).Length == 0))//这是一空行
                        continue;

                    if ((NodeIndex < LineCount) && (i == Lines[NodeIndex] || i == 0))
                    {
                        FileCount++;

                        if (OutFile != null)
                            OutFile.Close();

                        if (chkFixNo.Checked)
                        {
                            // Pads to the digit count of the node total: 120 nodes give width 3,
                            // so file 7 becomes 007.txt. The count includes dropped nodes, so the
                            // width can exceed what the number of files needs.
                            OutFileName = FileCount.ToString().PadLeft(Lines.Length.ToString().Length, '0') + ".txt";
                        }
                        else
                        {
                            OutFileName = FileCount.ToString() + ".txt";
                        }
                        
                        // The false argument overwrites an existing file of the same name instead
                        // of appending to it.
                        OutFile = new StreamWriter(FldDial.SelectedPath + "\\" + OutFileName, false, enc);
                        OutFile.WriteLine(TextAll[i]);
                        // Line 0 opens a file even when its node is dropped; only the node's own
                        // line moves on to the next node.
                        if (i == Lines[NodeIndex])
                            NodeIndex++;
                    }
                    else
                    {
                        if (OutFile == null)
                        {
                            FileCount++;
                            if (chkFixNo.Checked)
                            {
                                OutFileName = FileCount.ToString().PadLeft(Lines.Length.ToString().Length, '0') + ".txt";
                            }
                            else
                            {
                                OutFileName = FileCount.ToString() + ".txt";
                            }
                            OutFile = new StreamWriter(FldDial.SelectedPath + "\\" + OutFileName, false, enc);
                        }
                        OutFile.WriteLine(TextAll[i]);
                    }
                }

                if (OutFile != null)
                    OutFile.Close();
                
                if (MessageBox.Show(this, "处理成功！共生成" + FileCount.ToString() + "个文件。\r\n\r\n 是否打开输出的目录？", "分章结束",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Explorer starts only on request. The quotes keep a folder path with spaces
                    // as one argument.
                    System.Diagnostics.Process.Start("explorer.exe", "\"" + FldDial.SelectedPath + "\"");
                }

                FldDial.Dispose();
            }
        }

        private void dgvAllNode_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the button column of a data row act; a header click has RowIndex -1.
            if (e.RowIndex < 0 || e.ColumnIndex != dgvAllNode.Columns[ColName_Opera].Index)
                return;

            // The row's state is read from the button text, so the texts set here, in
            // SearchCutPoint and in the context-menu handlers must match exactly.
            if (dgvAllNode.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals("删除此节点"))//删除
            {
                // Unlike the context-menu handlers, this does not check the sign first. It depends
                // on the button text staying in step with the sign in Lines.
                Lines[e.RowIndex] -= TextAll.Length;
                dgvAllNode.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "恢复此节点";
                dgvAllNode.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.DarkCyan;
            }
            else //恢复
            {
                Lines[e.RowIndex] += TextAll.Length;
                dgvAllNode.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "删除此节点";
                dgvAllNode.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void tsmReload_Click(object sender, EventArgs e)
        {
            SearchCutPoint();
        }

        private void txtKeyWords_Leave(object sender, EventArgs e)
        {
            // Only an empty box resets the pattern here. A non-empty box takes effect only when
            // SearchCutPoint next runs.
            if (txtKeyWords.Text.Trim().Length == 0)
            {
                MatchText = @"(\s*第\s*)+([\d]*|[零|一|二|三|四|五|六|七|八|九|十|百|千|万]*)+(\s*)[部|集|章|节|篇|卷]";
            }
        }

        private void tsmRemoveSelectedNodes_Click(object sender, EventArgs e)
        {
            foreach(DataGridViewRow Row in dgvAllNode.SelectedRows)
            {
                // The sign check stops a dropped row from being shifted twice. With 100 lines, 37
                // would become -163, and one restore would leave it at -63, still dropped.
                if (Lines[Row.Index] >= 0)
                    Lines[Row.Index] -= TextAll.Length;
                dgvAllNode.Rows[Row.Index].Cells[ColName_Opera].Value = "恢复此节点";
                dgvAllNode.Rows[Row.Index].DefaultCellStyle.BackColor = Color.DarkCyan;
            }
        }

        private void tsmResetSelectedNodes_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Row in dgvAllNode.SelectedRows)
            {
                // Only dropped rows are restored, so restoring a kept node does not push its index
                // past the end of TextAll.
                if (Lines[Row.Index] < 0)
                    Lines[Row.Index] += TextAll.Length;
                dgvAllNode.Rows[Row.Index].Cells[ColName_Opera].Value = "删除此节点";
                dgvAllNode.Rows[Row.Index].DefaultCellStyle.BackColor = Color.White;
            }
        }
        #endregion

        #region 子函数
        private void ShowHelp()
        {
            string HelpText = "软件功能：\r\n　　将一个包含全部章节的txt格式小说按章节分割成多个文件。\r\n\r\n" +
                "使用方法：\r\n　　打开文件后可以按照默认分割关键字查找节点，也可以按照自定义的关键字查找节点；删除节点则不以此节点分割；输出的文件名为[0..]n.txt。\r\n\r\n" +
                "注意事项：\r\n　　默认的分割节点为：包含文字：\"第n[部|集|章|节|篇|卷]\" 的行，n可以是阿拉伯数字 0～9，也可以是"+
                "大写数字 零～九（包括十/百/千）。自定义关键字必须按照 \"关键字1|关键字2|关键字3......\" 的格式写。\r\n\r\n\r\n"+
                "　　　　CopyRight Dranevan @2009\r\n　　　　http://blog.example/dranevan\r\n　　　　dranevan@mail.example\r\n";
            MessageBox.Show(this, HelpText, "帮助", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        void SearchCutPoint()
        {
            try
            {
                // Built from the current MatchText first and replaced below only when the keyword
                // box has text. With an empty box, the last pattern is used, which
                // txtKeyWords_Leave resets to the default.
                Regex RegMatch = new Regex(MatchText, RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

                bool RegPatternCorrect = true;
                string[] AllText = new string[0];
                TextAll = new string[0];

                // The source is always read with Encoding.Default, whatever the save encoding menu
                // says.
                AllText = System.IO.File.ReadAllLines(FileName, Encoding.Default);

                dgvAllNode.Rows.Clear();

                // A line is dropped when Trim() leaves nothing, and the blank-removal option then
                // trims only ordinary and full-width spaces from the kept lines. With empty-line
                // removal off, lines are kept as read and are not trimmed at all.
                if (chkRemoveEmptyLine.Checked)
                {
                    for (int i = 0; i < AllText.Length; i++)
                    {
                        if (AllText[i].Trim().Length > 0)
                        {
                            Array.Resize(ref TextAll, TextAll.Length + 1);
                            if (chkRemoveBlank.Checked)
                            {
                                TextAll[TextAll.Length - 1] = AllText[i].Trim(new char[] { ' ', '　' });
                            }
                            else
                            {
                                TextAll[TextAll.Length - 1] = AllText[i];
                            }
                        }
                    }
                }
                else
                {
                    TextAll = AllText;
                }

                if (TextAll.Length == 0)
                    return;

                LineCount = 0;
                Lines = new int[0];
                tspb.Maximum = 0;
                tspb.Maximum = TextAll.Length;
                tspb.Value = 0;

                if (txtKeyWords.Text.Trim().Length > 0)
                {
                    // Any empty piece, such as one from "a||b" or a trailing "|", rejects the
                    // whole entry, and the default pattern is used instead.
                    foreach (string SplitString in txtKeyWords.Text.Split('|'))
                    {
                        if (SplitString == null || SplitString.Trim().Length == 0)
                        {
                            MessageBox.Show("输入的关键字格式不正确！将按照默认格式进行匹配！", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            RegPatternCorrect = false;
                            break;
                        }
                    }

                    if (RegPatternCorrect)
                    {
                        // The trimmed keyword text goes inside one bracket, so the pattern ends on
                        // any single character of it rather than on whole words. For example,
                        // "章|回" matches both 第3章 and 第3回.
                        MatchText = @"(\s*第\s*)+([\d]*|[零|一|二|三|四|五|六|七|八|九|十|百|千|万]*)+(\s*)[" + txtKeyWords.Text.Trim() + @"]";
                    }
                    else
                    {
                        MatchText = @"(\s*第\s*)+([\d]*|[零|一|二|三|四|五|六|七|八|九|十|百|千|万]*)+(\s*)[部|集|章|节|篇|卷]";
                    }
                    RegMatch = new Regex(MatchText, RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
                }

                for (int i = 0; i < TextAll.Length; i++, tspb.Value += 1)
                {
                    if ((i == 0) || (RegMatch.IsMatch(TextAll[i])))
                    {
                        // LineCount is incremented inside the call, so the new slot is LineCount -
                        // 1, and the grid shows the 1-based count.
                        Array.Resize(ref Lines, LineCount = LineCount + 1);
                        Lines[LineCount - 1] = i;

                        int iIndex = dgvAllNode.Rows.Add();
                        dgvAllNode.Rows[iIndex].Cells[ColName_Index].Value = LineCount.ToString();
                        dgvAllNode.Rows[iIndex].Cells[ColName_Node].Value = TextAll[i];
                        dgvAllNode.Rows[iIndex].Cells[ColName_Opera].Value = "删除此节点";
                    }
                }
                tsbSave.Enabled = true;

                // Merging is offered after every search, including a reload from the menu.
                if (MessageBox.Show("是否将空章节合并到下一章节？", "合并空章节",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MergeEmptyChapter();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 菜单事件
        //更改编码方式
        private void ChangeUnicode(object sender, EventArgs e)
        {
            // All four encoding items share this handler. Unchecking all of them before checking
            // the sender leaves exactly one checked.
            ToolStripMenuItem EncItem = (ToolStripMenuItem)sender;

            tsm_ascii.Checked = false;
            tsm_unicode.Checked = false;
            tsm_gb2312.Checked = false;
            tsm_default.Checked = false;
            EncItem.Checked = true;

            // ANSI and the system default both map to Encoding.Default.
            if (EncItem.Text.Equals("系统默认") || EncItem.Text.Equals("ANSI"))
            {
                enc = Encoding.Default;
            }
            else
            {
                // The other items' Text is used as the encoding name, so renaming one of them
                // changes which encoding is looked up.
                enc = Encoding.GetEncoding(EncItem.Text);
            }
        }
        //合并空白章节
        private void MergeEmptyChapter()
        {
            // There is nothing to merge before a search has found nodes.
            if (LineCount <= 0)
                return;

            int LastLine = Lines[0];
            // Adjacent node lines mean an empty chapter only when blank lines were removed;
            // otherwise a blank line between two headings keeps them apart.
            if (!chkRemoveEmptyLine.Checked)
            {
                MessageBox.Show("只有选择 \"格式选项\" 中的 \"去除空行\"，才能正常使用本功能！", "合并空章", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            for (int i = 1; i < LineCount; i++)
            {
                if (Lines[i] == LastLine + 1)//删除上一节点
                {
                    LastLine = Lines[i];
                    // A node dropped by an earlier merge is not subtracted again.
                    if (Lines[i] >= 0)
                        Lines[i] -= TextAll.Length;
                    dgvAllNode.Rows[i].Cells[ColName_Opera].Value = "恢复此节点";
                    dgvAllNode.Rows[i].DefaultCellStyle.BackColor = Color.DarkCyan;
                }
                else
                {
                    LastLine = Lines[i];
                }
            }
        }

        private void tsmMerge_Click(object sender, EventArgs e)
        {
            MergeEmptyChapter();
        }
        #endregion

        
    }
}
