using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CutTextFile
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOption = new System.Windows.Forms.ToolStripDropDownButton();
            this.chkRemoveEmptyLine = new System.Windows.Forms.ToolStripMenuItem();
            this.chkFixNo = new System.Windows.Forms.ToolStripMenuItem();
            this.chkRemoveBlank = new System.Windows.Forms.ToolStripMenuItem();
            this.chkAddSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSetKeys = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.txtKeyWords = new System.Windows.Forms.ToolStripTextBox();
            this.tsmReload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_Enc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_ascii = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_unicode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_gb2312 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_default = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tspb = new System.Windows.Forms.ToolStripProgressBar();
            this.tslProgress = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.dgvAllNode = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRemoveSelectedNodes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmResetSelectedNodes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperation = new System.Windows.Forms.DataGridViewButtonColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllNode)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.toolStripButton1,
            this.tsbOption,
            this.toolStripButton2,
            this.tsbSave,
            this.tspb,
            this.tslProgress,
            this.toolStripSeparator1,
            this.tsbHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(599, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(69, 22);
            this.tsbOpen.Text = "打开文件...";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOption
            // 
            this.tsbOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chkRemoveEmptyLine,
            this.chkFixNo,
            this.chkRemoveBlank,
            this.chkAddSpace,
            this.toolStripSeparator2,
            this.tsmSetKeys,
            this.tsmReload,
            this.tsmMerge,
            this.toolStripSeparator3,
            this.tsm_Enc});
            this.tsbOption.Image = ((System.Drawing.Image)(resources.GetObject("tsbOption.Image")));
            this.tsbOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOption.Name = "tsbOption";
            this.tsbOption.Size = new System.Drawing.Size(69, 22);
            this.tsbOption.Text = "格式选项";
            // 
            // chkRemoveEmptyLine
            // 
            this.chkRemoveEmptyLine.Checked = true;
            this.chkRemoveEmptyLine.CheckOnClick = true;
            this.chkRemoveEmptyLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemoveEmptyLine.Name = "chkRemoveEmptyLine";
            this.chkRemoveEmptyLine.Size = new System.Drawing.Size(208, 22);
            this.chkRemoveEmptyLine.Text = "去除空行";
            // 
            // chkFixNo
            // 
            this.chkFixNo.Checked = true;
            this.chkFixNo.CheckOnClick = true;
            this.chkFixNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFixNo.Name = "chkFixNo";
            this.chkFixNo.Size = new System.Drawing.Size(208, 22);
            this.chkFixNo.Text = "文件名前补0";
            // 
            // chkRemoveBlank
            // 
            this.chkRemoveBlank.Checked = true;
            this.chkRemoveBlank.CheckOnClick = true;
            this.chkRemoveBlank.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemoveBlank.Name = "chkRemoveBlank";
            this.chkRemoveBlank.Size = new System.Drawing.Size(208, 22);
            this.chkRemoveBlank.Text = "去除空格";
            // 
            // chkAddSpace
            // 
            this.chkAddSpace.Checked = true;
            this.chkAddSpace.CheckOnClick = true;
            this.chkAddSpace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddSpace.Name = "chkAddSpace";
            this.chkAddSpace.Size = new System.Drawing.Size(208, 22);
            this.chkAddSpace.Text = "行首添加2个全角空格";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmSetKeys
            // 
            this.tsmSetKeys.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox1,
            this.txtKeyWords});
            this.tsmSetKeys.Name = "tsmSetKeys";
            this.tsmSetKeys.Size = new System.Drawing.Size(208, 22);
            this.tsmSetKeys.Text = "设定自定义分割关键字";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTextBox1.Enabled = false;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            this.toolStripTextBox1.Size = new System.Drawing.Size(260, 16);
            this.toolStripTextBox1.Text = "请在下面文本框中修改,每个关键字之间用|分开";
            // 
            // txtKeyWords
            // 
            this.txtKeyWords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKeyWords.Name = "txtKeyWords";
            this.txtKeyWords.Size = new System.Drawing.Size(260, 23);
            this.txtKeyWords.Text = "部|集|章|节|篇|卷";
            this.txtKeyWords.Leave += new System.EventHandler(this.txtKeyWords_Leave);
            // 
            // tsmReload
            // 
            this.tsmReload.Name = "tsmReload";
            this.tsmReload.Size = new System.Drawing.Size(208, 22);
            this.tsmReload.Text = "按自定义关键字读取节点";
            this.tsmReload.Click += new System.EventHandler(this.tsmReload_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            // 
            // tsm_Enc
            // 
            this.tsm_Enc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_ascii,
            this.tsm_unicode,
            this.tsm_gb2312,
            this.tsm_default});
            this.tsm_Enc.Name = "tsm_Enc";
            this.tsm_Enc.Size = new System.Drawing.Size(208, 22);
            this.tsm_Enc.Text = "保存使用的字符编码";
            // 
            // tsm_ascii
            // 
            this.tsm_ascii.Checked = true;
            this.tsm_ascii.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsm_ascii.Name = "tsm_ascii";
            this.tsm_ascii.Size = new System.Drawing.Size(152, 22);
            this.tsm_ascii.Text = "ANSI";
            this.tsm_ascii.Click += new System.EventHandler(this.ChangeUnicode);
            // 
            // tsm_unicode
            // 
            this.tsm_unicode.Name = "tsm_unicode";
            this.tsm_unicode.Size = new System.Drawing.Size(152, 22);
            this.tsm_unicode.Text = "Unicode";
            this.tsm_unicode.Click += new System.EventHandler(this.ChangeUnicode);
            // 
            // tsm_gb2312
            // 
            this.tsm_gb2312.Name = "tsm_gb2312";
            this.tsm_gb2312.Size = new System.Drawing.Size(152, 22);
            this.tsm_gb2312.Text = "GB2312";
            this.tsm_gb2312.Click += new System.EventHandler(this.ChangeUnicode);
            // 
            // tsm_default
            // 
            this.tsm_default.Name = "tsm_default";
            this.tsm_default.Size = new System.Drawing.Size(152, 22);
            this.tsm_default.Text = "系统默认";
            this.tsm_default.Click += new System.EventHandler(this.ChangeUnicode);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Enabled = false;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(57, 22);
            this.tsbSave.Text = "保存至...";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tspb
            // 
            this.tspb.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tspb.Name = "tspb";
            this.tspb.Size = new System.Drawing.Size(200, 22);
            // 
            // tslProgress
            // 
            this.tslProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslProgress.Name = "tslProgress";
            this.tslProgress.Size = new System.Drawing.Size(59, 22);
            this.tslProgress.Text = "处理进度:";
            this.tslProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbHelp
            // 
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(36, 22);
            this.tsbHelp.Text = "帮助";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // dgvAllNode
            // 
            this.dgvAllNode.AllowUserToAddRows = false;
            this.dgvAllNode.AllowUserToDeleteRows = false;
            this.dgvAllNode.AllowUserToResizeColumns = false;
            this.dgvAllNode.AllowUserToResizeRows = false;
            this.dgvAllNode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAllNode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAllNode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAllNode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colNode,
            this.colOperation});
            this.dgvAllNode.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvAllNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAllNode.GridColor = System.Drawing.Color.Blue;
            this.dgvAllNode.Location = new System.Drawing.Point(0, 25);
            this.dgvAllNode.Name = "dgvAllNode";
            this.dgvAllNode.ReadOnly = true;
            this.dgvAllNode.RowHeadersVisible = false;
            this.dgvAllNode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAllNode.RowTemplate.Height = 23;
            this.dgvAllNode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllNode.Size = new System.Drawing.Size(599, 437);
            this.dgvAllNode.TabIndex = 1;
            this.dgvAllNode.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllNode_CellClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRemoveSelectedNodes,
            this.tsmResetSelectedNodes});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            // 
            // tsmRemoveSelectedNodes
            // 
            this.tsmRemoveSelectedNodes.Name = "tsmRemoveSelectedNodes";
            this.tsmRemoveSelectedNodes.Size = new System.Drawing.Size(148, 22);
            this.tsmRemoveSelectedNodes.Text = "删除选中节点";
            this.tsmRemoveSelectedNodes.Click += new System.EventHandler(this.tsmRemoveSelectedNodes_Click);
            // 
            // tsmResetSelectedNodes
            // 
            this.tsmResetSelectedNodes.Name = "tsmResetSelectedNodes";
            this.tsmResetSelectedNodes.Size = new System.Drawing.Size(148, 22);
            this.tsmResetSelectedNodes.Text = "恢复选中节点";
            this.tsmResetSelectedNodes.Click += new System.EventHandler(this.tsmResetSelectedNodes_Click);
            // 
            // tsmMerge
            // 
            this.tsmMerge.Name = "tsmMerge";
            this.tsmMerge.Size = new System.Drawing.Size(208, 22);
            this.tsmMerge.Text = "将空章节合并到下一章节";
            this.tsmMerge.Click += new System.EventHandler(this.tsmMerge_Click);
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.colIndex.HeaderText = "序号";
            this.colIndex.MinimumWidth = 70;
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 70;
            // 
            // colNode
            // 
            this.colNode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colNode.DefaultCellStyle = dataGridViewCellStyle3;
            this.colNode.HeaderText = "节点";
            this.colNode.MinimumWidth = 400;
            this.colNode.Name = "colNode";
            this.colNode.ReadOnly = true;
            this.colNode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNode.Width = 400;
            // 
            // colOperation
            // 
            this.colOperation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colOperation.HeaderText = "操作";
            this.colOperation.MinimumWidth = 100;
            this.colOperation.Name = "colOperation";
            this.colOperation.ReadOnly = true;
            this.colOperation.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 462);
            this.Controls.Add(this.dgvAllNode);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小说分章";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllNode)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbSave;
        private DataGridView dgvAllNode;
        private ToolStripProgressBar tspb;
        private ToolStripSeparator toolStripButton1;
        private ToolStripDropDownButton tsbOption;
        private ToolStripMenuItem chkRemoveEmptyLine;
        private ToolStripSeparator toolStripButton2;
        private ToolStripLabel tslProgress;
        private ToolStripMenuItem chkFixNo;
        private ToolStripMenuItem chkRemoveBlank;
        private ToolStripMenuItem chkAddSpace;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbHelp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmSetKeys;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripTextBox txtKeyWords;
        private ToolStripMenuItem tsmReload;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmRemoveSelectedNodes;
        private ToolStripMenuItem tsmResetSelectedNodes;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsm_Enc;
        private ToolStripMenuItem tsm_ascii;
        private ToolStripMenuItem tsm_unicode;
        private ToolStripMenuItem tsm_gb2312;
        private ToolStripMenuItem tsm_default;
        private ToolStripMenuItem tsmMerge;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colNode;
        private DataGridViewButtonColumn colOperation;

    }
}
