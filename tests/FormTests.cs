/*
 * Tests frmMain end to end by reflecting into its private fields and handlers and clicking its
 * toolbar items, while a UI timer answers each modal box the form opens. xUnit builds a new
 * instance for each test, so each test gets a fresh form and temp folder from the constructor, and
 * Dispose removes them. Helpers queue replies before an action and check afterwards that every
 * reply was used, so a test fails when an expected prompt never appears. Novel writes the input
 * file, Read or tsmReload turns it into grid rows, CellClick and the selection items drop or
 * restore nodes, and Save writes chapter files into a folder under the temp one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CutTextFile.Tests
{
    /// <summary>
    /// Drives a real frmMain through its own handlers. Each modal box or dialog it opens is answered
    /// from a timer tick with the next queued answer, and the text it showed is kept in Shown.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Reaches the private instance members of frmMain, and the msgbox_text field of a box when
        /// it has one.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly frmMain Main = new frmMain();
        /// <summary>
        /// A random name under the temp path keeps each test's files apart, and Dispose deletes the
        /// folder recursively.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Each action is used by the next unanswered box; when the queue is empty the box gets
        /// Cancel instead.
        /// </summary>
        readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        /// <summary>
        /// Keeps a box that is still listed as open while it closes from being answered a second
        /// time on a later tick.
        /// </summary>
        readonly List<Form> Answered = new List<Form>();
        readonly List<string> Shown = new List<string>();
        /// <summary>
        /// This Windows Forms timer ticks on the UI thread, and its ticks keep running inside the
        /// modal loop of a shown dialog, so boxes are answered while PerformClick or Invoke is
        /// still blocked.
        /// </summary>
        readonly Timer Clock = new Timer { Interval = 50 };

        public FormTests()
        {
            Directory.CreateDirectory(Dir);
            Clock.Tick += (s, e) =>
            {
                // Takes the first visible open form other than the main form that has not been
                // handled yet; with nothing new the tick does nothing.
                Form Box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Main && f.Visible && !Answered.Contains(f));
                if (Box == null)
                    return;
                Answered.Add(Box);
                FieldInfo Text = Box.GetType().GetField("msgbox_text", Private);
                // The box's text is recorded before it is answered, so Shown keeps the order in
                // which boxes appeared, even for boxes that fall back to Cancel.
                Shown.Add(Text == null ? Box.Text : (string)Text.GetValue(Box));
                (Answers.Count > 0 ? Answers.Dequeue() : Reply(DialogResult.Cancel))(Box);
            };
            Clock.Start();
            Main.Show();
        }

        public void Dispose()
        {
            // The clock is disposed first so that no later tick looks through forms that are being
            // torn down.
            Clock.Dispose();
            Main.Dispose();
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns that result
        /// to the caller.
        /// </summary>
        static Action<Form> Reply(DialogResult Result) => Box => Box.DialogResult = Result;

        /// <summary>
        /// Walks the control tree depth first, yielding a matching control before the matches among
        /// its children; ElementAt indexes follow that order.
        /// </summary>
        static IEnumerable<T> All<T>(Control Parent) where T : Control =>
            Parent.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(All<T>(c)));

        /// <summary>
        /// Matches the button caption exactly, and First throws when no button on the box has that
        /// caption.
        /// </summary>
        static Action<Form> Press(string Button) => Box => All<Button>(Box).First(b => b.Text == Button).PerformClick();

        /// <summary>
        /// An unknown name makes GetField return null, so a misspelt field fails with a
        /// NullReferenceException.
        /// </summary>
        T Field<T>(string Name) => (T)typeof(frmMain).GetField(Name, Private).GetValue(Main);

        void Set(string Name, object Value) => typeof(frmMain).GetField(Name, Private).SetValue(Main, Value);

        /// <summary>
        /// Replies are queued before the click because the click blocks until every box it opens
        /// has closed; the empty check afterwards fails the test when fewer boxes appeared than
        /// replies were given.
        /// </summary>
        void Click(string Item, params Action<Form>[] Replies)
        {
            foreach (Action<Form> Answer in Replies)
                Answers.Enqueue(Answer);
            Field<ToolStripItem>(Item).PerformClick();
            Assert.Empty(Answers);
        }

        string Novel(params string[] Lines)
        {
            // Every call writes the same file name, so a later call replaces the earlier novel.
            string Path = System.IO.Path.Combine(Dir, "novel.txt");
            File.WriteAllLines(Path, Lines);
            return Path;
        }

        /// <summary>Reads the nodes of a novel with these lines, as 是 to 是否自动读取分割节点？ does.</summary>
        void Read(params string[] Lines)
        {
            Set("FileName", Novel(Lines));
            // Answers the one prompt this parse shows; the default-pattern test shows it is the
            // merge question, so No leaves every node kept.
            Answers.Enqueue(Reply(DialogResult.No));
            typeof(frmMain).GetMethod("SearchCutPoint", Private).Invoke(Main, null);
            Assert.Empty(Answers);
        }

        DataGridView Grid => Field<DataGridView>("dgvAllNode");

        string[] Nodes => Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colNode"].Value).ToArray();

        string[] Captions => Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colOperation"].Value).ToArray();

        /// <summary>
        /// DataGridViewCellEventArgs takes the column first, so the arguments are swapped here to
        /// keep Row before Column in this helper.
        /// </summary>
        void CellClick(int Row, int Column) =>
            typeof(frmMain).GetMethod("dgvAllNode_CellClick", Private).Invoke(Main, new object[] { Grid, new DataGridViewCellEventArgs(Column, Row) });

        string Save()
        {
            // The same output folder is used by every Save in a test, so a second save writes over
            // the files of the first.
            string Out = Path.Combine(Dir, "out");
            Directory.CreateDirectory(Out);
            Set("LastPath", Out);
            // The OK press answers the first box the save opens and No answers the second; their
            // text stays in Shown, and the test that drops nodes also reads the success message
            // last.
            Click("tsbSave", Press("OK"), Reply(DialogResult.No));
            return Out;
        }

        [Fact]
        public void OpenNovel_SetsTitleAndReadsNodesOnYes()
        {
            string Path = Novel("书名", "第一章 开始", "正文", "第二章 继续", "正文");
            Action<Form> Open = Box =>
            {
                // The path goes into the second ComboBox in depth-first order, and the Open button
                // confirms it.
                All<ComboBox>(Box).ElementAt(1).Text = Path;
                Press("Open")(Box);
            };

            // Answering No to the read prompt sets the title but reads no nodes and leaves Save
            // disabled.
            Click("tsbOpen", Open, Reply(DialogResult.No));
            Assert.Equal("小说分章[" + Path + "]", Main.Text);
            Assert.Empty(Nodes);
            Assert.False(Field<ToolStripItem>("tsbSave").Enabled);

            // Yes reads the nodes and the last No answers the merge prompt that follows the read.
            Click("tsbOpen", Open, Reply(DialogResult.Yes), Reply(DialogResult.No));
            Assert.Equal(new[] { "书名", "第一章 开始", "第二章 继续" }, Nodes);
            Assert.True(Field<ToolStripItem>("tsbSave").Enabled);
        }

        [Fact]
        public void ReadNodes_DefaultPatternDropsBlankLinesAndTrims()
        {
            Read("书名", "", "  第一章 开始  ", "　正文　", "不是第几章", "第 12 节", "", "第十二节", "第3卷");

            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colIndex"].Value));
            Assert.Equal(new[] { "书名", "第一章 开始", "第 12 节", "第十二节", "第3卷" }, Nodes);
            Assert.All(Captions, c => Assert.Equal("删除此节点", c));
            Assert.Equal(new[] { 0, 1, 4, 5, 6 }, Field<int[]>("Lines"));
            Assert.Equal(new[] { "书名", "第一章 开始", "正文", "不是第几章", "第 12 节", "第十二节", "第3卷" }, Field<string[]>("TextAll"));
            Assert.Equal(7, Field<ToolStripProgressBar>("tspb").Value);
            Assert.Equal("是否将空章节合并到下一章节？", Shown.Last());

            // Without 去除空行 the lines stay as they are, blank ones and spaces included.
            Field<ToolStripMenuItem>("chkRemoveEmptyLine").Checked = false;
            Read("书名", "", "  第一章 开始  ");
            Assert.Equal(new[] { "书名", "", "  第一章 开始  " }, Field<string[]>("TextAll"));
            Assert.Equal(new[] { 0, 2 }, Field<int[]>("Lines"));
        }

        [Fact]
        public void CustomKeywords_ReadsNodesWithTheBoxKeywords()
        {
            string[] Lines = { "书名", "第一回 甲", "第2话 乙", "第三章 丙" };
            // The keywords replace the default pattern, so 第三章 is no longer a node.
            Field<ToolStripTextBox>("txtKeyWords").Text = "回|话";
            Set("FileName", Novel(Lines));

            Click("tsmReload", Reply(DialogResult.No));
            Assert.Equal(new[] { "书名", "第一回 甲", "第2话 乙" }, Nodes);
        }

        [Fact]
        public void CustomKeywords_EmptyPieceOrEmptyBoxFallsBackToDefault()
        {
            Set("FileName", Novel("书名", "第一回 甲", "第三章 丙"));
            ToolStripTextBox Box = Field<ToolStripTextBox>("txtKeyWords");

            // An empty piece between or after the bars is rejected: OK closes the error box, which
            // is second to last in Shown, No answers the merge prompt, and the default pattern
            // matches 第三章 but not 第一回.
            foreach (string Keys in new[] { "回||话", "回|" })
            {
                Box.Text = Keys;
                Click("tsmReload", Reply(DialogResult.OK), Reply(DialogResult.No));
                Assert.StartsWith("输入的关键字格式不正确", Shown[Shown.Count - 2]);
                Assert.Equal(new[] { "书名", "第三章 丙" }, Nodes);
            }

            Box.Text = "回";
            Click("tsmReload", Reply(DialogResult.No));
            Assert.Equal(new[] { "书名", "第一回 甲" }, Nodes);

            Box.Text = "";
            // Leave is invoked directly because no focus change happens in the test; after it, an
            // empty box reloads with the default pattern.
            typeof(frmMain).GetMethod("txtKeyWords_Leave", Private).Invoke(Main, new object[] { Box, EventArgs.Empty });
            Click("tsmReload", Reply(DialogResult.No));
            Assert.Equal(new[] { "书名", "第三章 丙" }, Nodes);
        }

        [Fact]
        public void DropAndRestoreNodes_ByButtonAndBySelection()
        {
            Read("书名", "第一章", "正文", "第二章", "正文", "第三章");
            int[] Lines = Field<int[]>("Lines");

            // A click on column 0 changes nothing; only column 2 toggles the node.
            CellClick(1, 0);
            Assert.Equal("删除此节点", Captions[1]);
            CellClick(1, 2);
            Assert.Equal("恢复此节点", Captions[1]);
            Assert.Equal(Color.DarkCyan, Grid.Rows[1].DefaultCellStyle.BackColor);
            // A dropped node keeps its line as a negative value, and restoring brings back the
            // same index, 1.
            Assert.True(Lines[1] < 0);
            CellClick(1, 2);
            Assert.Equal("删除此节点", Captions[1]);
            Assert.Equal(new[] { 0, 1, 3, 5 }, Lines);

            Grid.ClearSelection();
            Grid.Rows[2].Selected = true;
            Grid.Rows[3].Selected = true;
            Field<ToolStripItem>("tsmRemoveSelectedNodes").PerformClick();
            // A second press leaves the selected rows dropped, so the menu item only drops and
            // does not toggle.
            Field<ToolStripItem>("tsmRemoveSelectedNodes").PerformClick();
            Assert.Equal(new[] { "删除此节点", "删除此节点", "恢复此节点", "恢复此节点" }, Captions);
            Assert.True(Lines[2] < 0 && Lines[3] < 0);
            Field<ToolStripItem>("tsmResetSelectedNodes").PerformClick();
            Assert.All(Captions, c => Assert.Equal("删除此节点", c));
            Assert.Equal(new[] { 0, 1, 3, 5 }, Lines);
        }

        [Fact]
        public void MergeEmptyChapters_DropsANodeRightAfterAnother()
        {
            Read("书名", "简介", "第一章", "第二章", "正文", "第三章", "正文");

            Click("tsmMerge");
            Assert.Equal(new[] { "删除此节点", "删除此节点", "恢复此节点", "删除此节点" }, Captions);
            Assert.True(Field<int[]>("Lines")[2] < 0);
        }

        [Fact]
        public void MergeEmptyChapters_WithoutRemovingBlankLinesSaysSoAndDropsNothing()
        {
            Field<ToolStripMenuItem>("chkRemoveEmptyLine").Checked = false;
            Read("书名", "第一章", "第二章", "正文");

            // With blank lines kept, the merge only shows a message that names that option.
            Click("tsmMerge", Reply(DialogResult.OK));
            Assert.Contains("\"去除空行\"", Shown.Last());
            Assert.All(Captions, c => Assert.Equal("删除此节点", c));
            Assert.Equal(new[] { 0, 1, 2 }, Field<int[]>("Lines"));
        }

        [Fact]
        public void SaveChapters_OneFilePerKeptNodeWithPaddedNames()
        {
            List<string> Lines = new List<string> { "书名" };
            for (int i = 1; i <= 11; i++)
                Lines.AddRange(new[] { "第" + i + "章", " 正文" + i });
            Read(Lines.ToArray());
            // Dropping row 5 (第5章) leaves 11 of the 12 nodes, so names get two digits, and 第5章 is
            // written at the end of 05.txt after 第4章.
            CellClick(5, 2);

            string Out = Save();
            Assert.StartsWith("处理成功！共生成11个文件。", Shown.Last());
            string[] Names = Directory.GetFiles(Out).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(Enumerable.Range(1, 11).Select(i => i.ToString("00") + ".txt"), Names);
            Assert.Equal(new[] { "　　书名" }, File.ReadAllLines(Path.Combine(Out, "01.txt")));
            Assert.Equal(new[] { "　　第4章", "　　正文4", "　　第5章", "　　正文5" }, File.ReadAllLines(Path.Combine(Out, "05.txt")));
            Assert.Equal(new[] { "　　第11章", "　　正文11" }, File.ReadAllLines(Path.Combine(Out, "11.txt")));

            // With the first node dropped, the next kept node still starts a file of its own.
            CellClick(0, 2);
            Save();
            Assert.StartsWith("处理成功！共生成11个文件。", Shown.Last());
            Assert.Equal(new[] { "　　第1章", "　　正文1" }, File.ReadAllLines(Path.Combine(Out, "02.txt")));
        }

        [Fact]
        public void SaveChapters_WithoutOptionsKeepsLinesAndPlainNames()
        {
            Field<ToolStripMenuItem>("chkFixNo").Checked = false;
            Field<ToolStripMenuItem>("chkAddSpace").Checked = false;
            Field<ToolStripMenuItem>("chkRemoveEmptyLine").Checked = false;
            List<string> Lines = new List<string> { "书名" };
            for (int i = 1; i <= 10; i++)
                Lines.AddRange(new[] { "第" + i + "章", "", " 正文" + i });
            Read(Lines.ToArray());

            string Out = Save();
            // Without padding the names are plain numbers, so ordinal sorting puts 10 and 11
            // before 2.
            Assert.Equal(new[] { "1.txt", "10.txt", "11.txt", "2.txt", "3.txt", "4.txt", "5.txt", "6.txt", "7.txt", "8.txt", "9.txt" },
                Directory.GetFiles(Out).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            // File 8 holds 第7章 because 书名 takes file 1; the blank line and the leading space are
            // written unchanged.
            Assert.Equal(new[] { "第7章", "", " 正文7" }, File.ReadAllLines(Path.Combine(Out, "8.txt")));
        }

        [Fact]
        public void OutputEncoding_SavedFilesUseTheCheckedItem()
        {
            Read("第1章", "正文");
            string[] Items = { "tsm_ascii", "tsm_unicode", "tsm_gb2312", "tsm_default" };
            // Each pair names a menu item and the encoding whose preamble and bytes the saved file
            // must match exactly, including the final newline.
            foreach (var (Item, Enc) in new[] { ("tsm_gb2312", Encoding.GetEncoding("GB2312")), ("tsm_ascii", Encoding.Default) })
            {
                Click(Item);
                // Checking one encoding item leaves it as the only checked item of the four.
                Assert.Equal(new[] { Item }, Items.Where(i => Field<ToolStripMenuItem>(i).Checked));
                string Out = Save();
                byte[] Bytes = Enc.GetPreamble().Concat(Enc.GetBytes("　　第1章" + Environment.NewLine + "　　正文" + Environment.NewLine)).ToArray();
                Assert.Equal(Bytes, File.ReadAllBytes(Path.Combine(Out, "1.txt")));
            }
        }

        [Fact]
        public void Help_ShowsTheUsageText()
        {
            // Help opens exactly one box, and OK closes it.
            Click("tsbHelp", Reply(DialogResult.OK));
            Assert.StartsWith("软件功能：", Shown.Single());
            Assert.Contains("使用方法：", Shown.Single());
        }

        [Fact]
        public void ReadNodes_UnreadableFileShowsItsErrorAndLeavesNoRows()
        {
            string Missing = Path.Combine(Dir, "missing.txt");
            Set("FileName", Missing);

            // The file is missing, so the reload shows one error box naming the file and no merge
            // prompt follows.
            Click("tsmReload", Reply(DialogResult.OK));
            Assert.Contains("missing.txt", Shown.Single());
            Assert.Empty(Nodes);
            Assert.False(Field<ToolStripItem>("tsbSave").Enabled);
        }
    }
}
