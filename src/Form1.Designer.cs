namespace TestPlayerBase
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bPlay = new System.Windows.Forms.Button();
            this.bFast = new System.Windows.Forms.Button();
            this.bSlow = new System.Windows.Forms.Button();
            this.bPause = new System.Windows.Forms.Button();
            this.bContinue = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.tPlay = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSSLStartTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLTotalTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLTotalFrame = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSPBPosition = new System.Windows.Forms.ToolStripProgressBar();
            this.player = new Player.PlayerBase();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.tSSLTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLFrame = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLSpeed = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.hSBSetPosition = new System.Windows.Forms.HScrollBar();
            this.tVDevice = new System.Windows.Forms.TreeView();
            this.mCRecord = new System.Windows.Forms.MonthCalendar();
            this.lBRecord = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bPlay
            // 
            this.bPlay.Location = new System.Drawing.Point(-1, 0);
            this.bPlay.Name = "bPlay";
            this.bPlay.Size = new System.Drawing.Size(54, 21);
            this.bPlay.TabIndex = 0;
            this.bPlay.Text = "播放";
            this.bPlay.UseVisualStyleBackColor = true;
            this.bPlay.Click += new System.EventHandler(this.bPlay_Click);
            // 
            // bFast
            // 
            this.bFast.Location = new System.Drawing.Point(119, 0);
            this.bFast.Name = "bFast";
            this.bFast.Size = new System.Drawing.Size(54, 21);
            this.bFast.TabIndex = 1;
            this.bFast.Text = "快放";
            this.bFast.UseVisualStyleBackColor = true;
            this.bFast.Click += new System.EventHandler(this.bFast_Click);
            // 
            // bSlow
            // 
            this.bSlow.Location = new System.Drawing.Point(179, 0);
            this.bSlow.Name = "bSlow";
            this.bSlow.Size = new System.Drawing.Size(54, 21);
            this.bSlow.TabIndex = 3;
            this.bSlow.Text = "慢放";
            this.bSlow.UseVisualStyleBackColor = true;
            this.bSlow.Click += new System.EventHandler(this.bSlow_Click);
            // 
            // bPause
            // 
            this.bPause.Location = new System.Drawing.Point(239, 0);
            this.bPause.Name = "bPause";
            this.bPause.Size = new System.Drawing.Size(54, 21);
            this.bPause.TabIndex = 4;
            this.bPause.Text = "暂停";
            this.bPause.UseVisualStyleBackColor = true;
            this.bPause.Click += new System.EventHandler(this.bPause_Click);
            // 
            // bContinue
            // 
            this.bContinue.Location = new System.Drawing.Point(299, 0);
            this.bContinue.Name = "bContinue";
            this.bContinue.Size = new System.Drawing.Size(54, 21);
            this.bContinue.TabIndex = 3;
            this.bContinue.Text = "恢复";
            this.bContinue.UseVisualStyleBackColor = true;
            this.bContinue.Click += new System.EventHandler(this.bContinue_Click);
            // 
            // bStop
            // 
            this.bStop.Location = new System.Drawing.Point(59, 0);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(54, 21);
            this.bStop.TabIndex = 4;
            this.bStop.Text = "停止";
            this.bStop.UseVisualStyleBackColor = true;
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // tPlay
            // 
            this.tPlay.Interval = 200;
            this.tPlay.Tick += new System.EventHandler(this.tPlay_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSLStartTime,
            this.tSSLTotalTime,
            this.tSSLTotalFrame,
            this.tSPBPosition});
            this.statusStrip1.Location = new System.Drawing.Point(0, 512);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(596, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSSLStartTime
            // 
            this.tSSLStartTime.Name = "tSSLStartTime";
            this.tSSLStartTime.Size = new System.Drawing.Size(59, 17);
            this.tSSLStartTime.Text = "起始时间:";
            // 
            // tSSLTotalTime
            // 
            this.tSSLTotalTime.Name = "tSSLTotalTime";
            this.tSSLTotalTime.Size = new System.Drawing.Size(47, 17);
            this.tSSLTotalTime.Text = "总时长:";
            // 
            // tSSLTotalFrame
            // 
            this.tSSLTotalFrame.Name = "tSSLTotalFrame";
            this.tSSLTotalFrame.Size = new System.Drawing.Size(47, 17);
            this.tSSLTotalFrame.Text = "总帧数:";
            // 
            // tSPBPosition
            // 
            this.tSPBPosition.Name = "tSPBPosition";
            this.tSPBPosition.Size = new System.Drawing.Size(100, 16);
            this.tSPBPosition.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // player
            // 
            this.player.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.player.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.player.FrameNumber = ((uint)(0u));
            this.player.Location = new System.Drawing.Point(12, 12);
            this.player.Name = "player";
            this.player.PlayedTime = System.TimeSpan.Parse("00:00:00");
            this.player.PlayPosition = 0F;
            this.player.Size = new System.Drawing.Size(352, 288);
            this.player.TabIndex = 5;
            this.player.PlayerPaint += new System.EventHandler<IPlayer.EventArgsPaint>(this.player_Paint);
            this.player.PlayEnd += new System.EventHandler(this.player_PlayEnd);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSLTime,
            this.tSSLFrame,
            this.tSSLSpeed,
            this.tSSLPosition});
            this.statusStrip2.Location = new System.Drawing.Point(0, 490);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(596, 22);
            this.statusStrip2.TabIndex = 7;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // tSSLTime
            // 
            this.tSSLTime.Name = "tSSLTime";
            this.tSSLTime.Size = new System.Drawing.Size(59, 17);
            this.tSSLTime.Text = "当前时间:";
            // 
            // tSSLFrame
            // 
            this.tSSLFrame.Name = "tSSLFrame";
            this.tSSLFrame.Size = new System.Drawing.Size(59, 17);
            this.tSSLFrame.Text = "当前帧数:";
            // 
            // tSSLSpeed
            // 
            this.tSSLSpeed.Name = "tSSLSpeed";
            this.tSSLSpeed.Size = new System.Drawing.Size(59, 17);
            this.tSSLSpeed.Text = "播放速度:";
            // 
            // tSSLPosition
            // 
            this.tSSLPosition.Name = "tSSLPosition";
            this.tSSLPosition.Size = new System.Drawing.Size(59, 17);
            this.tSSLPosition.Text = "当前进度:";
            // 
            // hSBSetPosition
            // 
            this.hSBSetPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hSBSetPosition.LargeChange = 1;
            this.hSBSetPosition.Location = new System.Drawing.Point(12, 303);
            this.hSBSetPosition.Name = "hSBSetPosition";
            this.hSBSetPosition.Size = new System.Drawing.Size(352, 14);
            this.hSBSetPosition.TabIndex = 9;
            this.hSBSetPosition.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hSBSetPosition_Scroll);
            // 
            // tVDevice
            // 
            this.tVDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tVDevice.Location = new System.Drawing.Point(370, 12);
            this.tVDevice.Name = "tVDevice";
            this.tVDevice.Size = new System.Drawing.Size(220, 288);
            this.tVDevice.TabIndex = 10;
            this.tVDevice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVDevice_AfterSelect);
            // 
            // mCRecord
            // 
            this.mCRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCRecord.Location = new System.Drawing.Point(370, 303);
            this.mCRecord.Name = "mCRecord";
            this.mCRecord.TabIndex = 11;
            this.mCRecord.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.mCRecord_DateChanged);
            // 
            // lBRecord
            // 
            this.lBRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lBRecord.FormattingEnabled = true;
            this.lBRecord.ItemHeight = 12;
            this.lBRecord.Location = new System.Drawing.Point(12, 346);
            this.lBRecord.Name = "lBRecord";
            this.lBRecord.Size = new System.Drawing.Size(352, 136);
            this.lBRecord.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.bPlay);
            this.panel1.Controls.Add(this.bStop);
            this.panel1.Controls.Add(this.bFast);
            this.panel1.Controls.Add(this.bContinue);
            this.panel1.Controls.Add(this.bSlow);
            this.panel1.Controls.Add(this.bPause);
            this.panel1.Location = new System.Drawing.Point(12, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 20);
            this.panel1.TabIndex = 13;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 534);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lBRecord);
            this.Controls.Add(this.mCRecord);
            this.Controls.Add(this.tVDevice);
            this.Controls.Add(this.hSBSetPosition);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.player);
            this.MinimumSize = new System.Drawing.Size(612, 572);
            this.Name = "Form1";
            this.Text = "录像控制测试";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button bPlay;
        private System.Windows.Forms.Button bFast;
        private System.Windows.Forms.Button bSlow;
        private System.Windows.Forms.Button bPause;
        private System.Windows.Forms.Button bContinue;
        private System.Windows.Forms.Button bStop;
        private Player.PlayerBase player;
        private System.Windows.Forms.Timer tPlay;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tSSLTotalTime;
        private System.Windows.Forms.ToolStripStatusLabel tSSLTotalFrame;
        private System.Windows.Forms.ToolStripStatusLabel tSSLStartTime;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel tSSLTime;
        private System.Windows.Forms.ToolStripStatusLabel tSSLFrame;
        private System.Windows.Forms.ToolStripStatusLabel tSSLPosition;
        private System.Windows.Forms.ToolStripStatusLabel tSSLSpeed;
        private System.Windows.Forms.HScrollBar hSBSetPosition;
        private System.Windows.Forms.ToolStripProgressBar tSPBPosition;
        private System.Windows.Forms.TreeView tVDevice;
        private System.Windows.Forms.MonthCalendar mCRecord;
        private System.Windows.Forms.ListBox lBRecord;
        private System.Windows.Forms.Panel panel1;
    }
}
