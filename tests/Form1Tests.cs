/*
 * Drives Form1 end to end through its named controls, as a user would, against the recordings
 * prepared by Recordings.Enter. xUnit builds a new instance, and so a new shown form, for each
 * test, and calls Dispose afterwards. The player's timer ticks only through the message loop, so
 * Pump runs DoEvents for a set time or until a condition holds. The assertions read status strip
 * texts, the recording list and the player's own properties.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Player;
using Xunit;

namespace TestPlayerBase.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly Form1 form;

        public Form1Tests() {
            Recordings.Enter();
            form = new Form1();
            form.Show();
        }

        public void Dispose() {
            form.Dispose();
        }

        T Find<T>(string name) where T : Control {
            // Single makes the lookup fail unless exactly one control in the whole tree has that
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }

        string Label(string strip, string name) {
            return Find<StatusStrip>(strip).Items[name].Text;
        }

        DateTime[] Listed() {
            // The list is expected to hold DateTime items, the recordings' start times.
            return Find<ListBox>("lBRecord").Items.Cast<DateTime>().ToArray();
        }

        void SelectDevice(int area, int device) {
            TreeView tree = Find<TreeView>("tVDevice");
            tree.SelectedNode = tree.Nodes[area].Nodes[device];
        }

        void Click(string button) {
            Find<Button>(button).PerformClick();
        }

        void Pump(int milliseconds, Func<bool> until = null) {
            Stopwatch clock = Stopwatch.StartNew();
            while ((clock.ElapsedMilliseconds < milliseconds) && !((until != null) && until())) Application.DoEvents();
        }

        void PlayFirst() {
            SelectDevice(0, 0);
            Find<ListBox>("lBRecord").SelectedIndex = 0;
            Click("bPlay");
        }

        [Fact]
        public void SelectingADeviceListsItsRecordingsForTheCalendarsDay() {
            // Areas appear in name order.
            Assert.Equal(new[] { "一区", "二区" }, Find<TreeView>("tVDevice").Nodes.Cast<TreeNode>().Select(node => node.Text));
            SelectDevice(0, 0);
            // The first device lists today's two recordings in start order.
            Assert.Equal(new[] { Recordings.Today8, Recordings.Today9 }, Listed());
            // Today is bolded because the device has recordings on that day.
            Assert.Contains(DateTime.Today, Find<MonthCalendar>("mCRecord").BoldedDates);
            SelectDevice(0, 1);
            Assert.Equal(new[] { Recordings.Today12 }, Listed());
        }

        [Fact]
        public void PickingADayInAnotherMonthListsThatDaysRecordings() {
            SelectDevice(0, 0);
            MonthCalendar calendar = Find<MonthCalendar>("mCRecord");
            // Moving the calendar to last month's day must refresh both the list and the bolded
            // dates for that month.
            calendar.SetDate(Recordings.LastMonth.Date);
            Assert.Equal(new[] { Recordings.LastMonth }, Listed());
            Assert.Equal(new[] { Recordings.LastMonth.Date }, calendar.BoldedDates);
        }

        [Fact]
        public void PlayShowsTheRecordingAndThenPlaysTheNextOne() {
            PlayFirst();
            Assert.Equal("起始时间:" + Recordings.Today8, Label("statusStrip1", "tSSLStartTime"));
            Assert.Equal("总帧数:4", Label("statusStrip1", "tSSLTotalFrame"));
            // Gives the first ticks time to run before the speed label is checked.
            Pump(300);
            Assert.Equal("播放速度:正常", Label("statusStrip2", "tSSLSpeed"));
            // The recording lasts 280 ms, so 3 s is ample for the form to move on to the second
            // recording, which the next line expects to be playing.
            Pump(3000, () => Find<ListBox>("lBRecord").SelectedIndex == 1);
            Assert.Equal("起始时间:" + Recordings.Today9, Label("statusStrip1", "tSSLStartTime"));
        }

        [Fact]
        public void ButtonsChangeSpeedPauseResumeAndStop() {
            PlayFirst();
            PlayerBase player = Find<PlayerBase>("player");
            Click("bPause");
            uint paused = player.FrameNumber;
            Pump(300);
            // The frame must not change while paused.
            Assert.Equal(paused, player.FrameNumber);
            Click("bContinue");
            Pump(1000, () => player.FrameNumber != paused);
            Assert.NotEqual(paused, player.FrameNumber);
            Click("bFast");
            Click("bFast");
            Pump(250);
            // Two Fast clicks from normal step the speed to 2, then 4.
            Assert.Equal("播放速度:快放×4", Label("statusStrip2", "tSSLSpeed"));
            // Four Slow clicks from 4 step the speed to 2, 0, -2 and -4.
            for (int i = 0; i < 4; i++) Click("bSlow");
            Pump(250);
            Assert.Equal("播放速度:慢放÷4", Label("statusStrip2", "tSSLSpeed"));
            Click("bStop");
            // After Stop, the form leaves the total frame label empty and the player holds no
            // frames.
            Assert.Equal("总帧数:", Label("statusStrip1", "tSSLTotalFrame"));
            Assert.Equal(0u, player.TotalFrame);
        }

        [Fact]
        public void TheScrollBarSeeks() {
            PlayFirst();
            Click("bPause");
            HScrollBar bar = Find<HScrollBar>("hSBSetPosition");
            bar.Value = 50;
            // OnScroll is protected, so it is invoked by reflection to raise the Scroll event the
            // form handles, as a drag would.
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 50) });
            // Frame 2 covers 120 to 160 ms of the 280 ms recording, which includes its middle; the
            // earlier pause keeps the timer from moving past it.
            Assert.Equal(2u, Find<PlayerBase>("player").FrameNumber);
        }
    }
}
