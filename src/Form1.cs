/*
 * Drives a recording-playback control from a device tree, a calendar and a record list. At load,
 * the area/device map fetched in the constructor fills the tree. Picking a device sets the shared
 * area and device fields, bolds that month's recorded dates and lists the selected day's record
 * times. Playing opens the selected time and starts a timer whose ticks refresh the status labels.
 * When a recording ends, the next listed record is opened automatically.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TestPlayerBase
{
    public partial class Form1 : Form
    {
        private string area = string.Empty;
        private string device = string.Empty;
        private DateTime datetime = DateTime.Now;
        private Dictionary<string, List<string>> devices;

        public Form1() {
            paintCount = 0;
            devices = Player.PlayerBase.GetAreaDeviceList();
            InitializeComponent();
        }

        void player_PlayEnd(object sender, EventArgs e) {
            // Items are DateTime values added by mCRecord_DateChanged, so the cast below holds;
            // the last item has no successor, so playback stops there.
            if ((lBRecord.SelectedItem == null)) return;
            int index = lBRecord.Items.IndexOf(lBRecord.SelectedItem);
            if (index < lBRecord.Items.Count - 1) {
                DateTime date = (DateTime)lBRecord.Items[index + 1];
                lBRecord.SelectedItem = date;
                // Open and Play short-circuit, so on failure the labels keep their old text and
                // the timer stays stopped.
                if (player.Open(area, device, date) && player.Play()) {
                    tSSLStartTime.Text = "起始时间:" + player.StartTime.ToString();
                    tSSLTotalTime.Text = string.Format("总时长:{0:D2}:{1:D2}:{2:D2}", player.TotalTime.Hours, player.TotalTime.Minutes, player.TotalTime.Seconds);
                    tSSLTotalFrame.Text = "总帧数:" + player.TotalFrame;
                    tPlay.Start();
                }
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Inside this loop the name area means the dictionary pair, not the field; each key
            // becomes a root node with its devices as children.
            foreach (KeyValuePair<string, List<string>> area in devices) {
                TreeNode node = new TreeNode(area.Key);
                foreach (string dev in area.Value) {
                    node.Nodes.Add(dev);
                }
                tVDevice.Nodes.Add(node);
            }
        }

        private void bPlay_Click(object sender, EventArgs e) {
            // The list is only filled once an area and device are chosen, so a selection implies
            // both fields are set.
            if ((lBRecord.SelectedItem == null)) return;
            DateTime date = (DateTime)lBRecord.SelectedItem;
            if (player.Open(area, device, date) && player.Play()) {
                tSSLStartTime.Text = "起始时间:" + player.StartTime.ToString();
                tSSLTotalTime.Text = string.Format("总时长:{0:D2}:{1:D2}:{2:D2}", player.TotalTime.Hours, player.TotalTime.Minutes, player.TotalTime.Seconds);
                tSSLTotalFrame.Text = "总帧数:" + player.TotalFrame;
                tPlay.Start();
            }
        }

        private void bStop_Click(object sender, EventArgs e) {
            // The timer stops first so a pending tick cannot overwrite the reset labels.
            tPlay.Stop();
            tSSLStartTime.Text = "起始时间:";
            tSSLTotalTime.Text = "总时长:";
            tSSLTotalFrame.Text = "总帧数:";
            tSSLSpeed.Text = "播放速度:";
            tSSLTime.Text = "当前时长:";
            tSSLFrame.Text = "当前帧数:";
            tSSLPosition.Text = "当前进度";
            player.Stop();
            player.Close();
        }

        private void bFast_Click(object sender, EventArgs e) {
            player.Fast();
        }

        private void bSlow_Click(object sender, EventArgs e) {
            player.Slow();
        }

        private void bPause_Click(object sender, EventArgs e) {
            // Stopping the timer freezes the status labels while paused; bContinue_Click restarts
            // it.
            tPlay.Stop();
            player.Pause();
        }

        private void bContinue_Click(object sender, EventArgs e) {
            tPlay.Start();
            player.Continue();
        }

        private void player_Paint(object sender, IPlayer.EventArgsPaint e) {
            // Counts paint events and draws the running total inside a 10×10 box at the control's
            // top-left.
            paintCount++;
            var graphics = e.Graphics;
            var rectangle = new Rectangle(10, 10, 10, 10);
            graphics.DrawRectangle(Pens.Yellow, rectangle);
            graphics.DrawString(paintCount + "", this.Font, Brushes.Black, new Point(10, 10));
        }
        int paintCount;

        private void tPlay_Tick(object sender, EventArgs e) {
            if ((player != null)) {
                tSSLTime.Text = string.Format("当前时长:{0:D2}:{1:D2}:{2:D2}:{3:D3}", player.PlayedTime.Hours, player.PlayedTime.Minutes, player.PlayedTime.Seconds, player.PlayedTime.Milliseconds);
                tSSLFrame.Text = "当前帧数:" + player.FrameNumber;
                tSSLPosition.Text = string.Format("当前进度:{0:0.0000%}", player.PlayPosition);
                // PlayPosition is a fraction: 0.4567 shows as 45.6700% and sets the bar to 46,
                // which must stay within the bar's 0–100 range.
                tSPBPosition.Value = Convert.ToInt32(player.PlayPosition * 100);
                // The sign carries the mode: 2 shows fast ×2, −2 shows slow ÷2, and 0 shows
                // normal.
                if ((player.Speed > 0))
                    tSSLSpeed.Text = "播放速度:快放×" + player.Speed;
                else if ((player.Speed < 0))
                    tSSLSpeed.Text = "播放速度:慢放÷" + -player.Speed;
                else
                    tSSLSpeed.Text = "播放速度:正常";
            }
        }

        private void hSBSetPosition_Scroll(object sender, ScrollEventArgs e) {
            // With LargeChange 1 the bar reaches 100, so a value of 25 seeks to 0.25 and 100 seeks
            // to the end.
            player.PlayPosition = hSBSetPosition.Value / 100f;
        }

        private void tVDevice_AfterSelect(object sender, TreeViewEventArgs e) {
            // Only device nodes have a parent; clicks on area roots are ignored.
            if ((tVDevice.SelectedNode == null) || (tVDevice.SelectedNode.Parent == null)) return;
            area = tVDevice.SelectedNode.Parent.Text;
            device = tVDevice.SelectedNode.Text;
            mCRecord.SetDate(datetime);
            mCRecord.BoldedDates = Player.PlayerBase.GetAreaDeviceMonthDates(area, device, datetime);
            // An unchanged date raises no DateChanged, so the new device's records are listed here.
            mCRecord_DateChanged(mCRecord, new DateRangeEventArgs(datetime, datetime));
        }

        private void mCRecord_DateChanged(object sender, DateRangeEventArgs e) {
            if ((area != string.Empty) && (device != string.Empty)) {
                if ((datetime.Year != e.Start.Year) || (datetime.Month != e.Start.Month)) {
                    mCRecord.BoldedDates = Player.PlayerBase.GetAreaDeviceMonthDates(area, device, e.Start);
                }
                datetime = e.Start;
                DateTime[] dates = Player.PlayerBase.GetAreaDeviceDateRecords(area, device, datetime);
                // The list is cleared before refilling, so an empty result leaves no stale
                // records.
                lBRecord.Items.Clear();
                foreach (DateTime dt in dates) {
                    lBRecord.Items.Add(dt);
                }
            }
        }
    }
}
