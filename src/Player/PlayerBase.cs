/*
 * Lists and plays GIF recordings stored in folders under the working directory, using each GIF's
 * frames and per-frame delays as the timeline. The static methods scan the folder tree and parse
 * file names into start times. Open loads one file, reads every frame's delay into delays, and
 * derives starts and TotalTime from them. After that, frame is the only position: seeks, Stop and
 * timer ticks all go through ShowFrame, which selects the frame, rearms the timer for that frame's
 * delay at the current Speed and repaints. A failed Open or Close resets the player to the empty
 * state, where seeking and Play do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Player
{
    /// <summary>
    /// Plays the recordings under Record/&lt;area&gt;/&lt;device&gt;/&lt;yyyyMMddHHmmss&gt;.gif, one animated GIF
    /// a recording, named by its start time.
    /// </summary>
    public class PlayerBase : UserControl
    {
        private const string RecordPath = "Record";
        private const string NameFormat = "yyyyMMddHHmmss";
        /// <summary>
        /// GDI+ property id read from the image for the frame delays; GetPropertyItem throws when
        /// the image lacks it, which makes Open fail.
        /// </summary>
        private const int DelayTag = 0x5100;

        /// <summary>
        /// A Windows Forms timer, so Tick, frame changes and PlayEnd all run on the UI thread; its
        /// Interval is rewritten for every frame.
        /// </summary>
        private readonly Timer timer = new Timer();
        private Image image;
        // Each frame's delay in hundredths of a second, and where each frame starts.
        private int[] delays = new int[0];
        private TimeSpan[] starts = new TimeSpan[0];
        /// <summary>
        /// Index of the shown frame; it stays below TotalFrame while an image is open and is 0
        /// after Close.
        /// </summary>
        private uint frame;
        /// <summary>
        /// Set only by Pause, so Continue resumes a paused recording but not one that was stopped
        /// or ran to its end.
        /// </summary>
        private bool paused;

        public event EventHandler<IPlayer.EventArgsPaint> PlayerPaint;
        public event EventHandler PlayEnd;

        public PlayerBase() {
            // Every frame change repaints the whole control, and buffering keeps that from
            // flickering.
            DoubleBuffered = true;
            timer.Tick += timer_Tick;
        }

        /// <summary>
        /// Set only by a successful Open; Close leaves the last value in place.
        /// </summary>
        public DateTime StartTime { get; private set; }

        public TimeSpan TotalTime { get; private set; }

        public uint TotalFrame {
            get { return (uint)delays.Length; }
        }

        /// <summary>
        /// 0 is normal; 2, 4, 8, 16 play N times faster; -2, -4, -8, -16 play N times slower.
        /// </summary>
        public int Speed { get; private set; }

        public uint FrameNumber {
            get { return frame; }
            set {
                // Out-of-range numbers are clamped to the last frame, so 9 on a four-frame
                // recording shows frame 3. Without an open image the set is ignored. Seeking
                // neither starts nor stops the timer.
                if ((image != null)) ShowFrame(Math.Min(value, TotalFrame - 1));
            }
        }

        public TimeSpan PlayedTime {
            // This is the start of the shown frame, not the time elapsed inside it, so it moves in
            // whole-frame steps.
            get { return (image == null) ? TimeSpan.Zero : starts[frame]; }
            set {
                uint number = 0;
                while ((number + 1 < TotalFrame) && (starts[number + 1] <= value)) number++;
                FrameNumber = number;
            }
        }

        public float PlayPosition {
            // PlayedTime over TotalTime, so it never reaches 1: on a 280 ms recording whose last
            // frame starts at 160 ms it peaks at 160/280. A zero total gives 0.
            get { return (TotalTime.Ticks == 0) ? 0f : (float)PlayedTime.Ticks / TotalTime.Ticks; }
            // Setting 1 maps to TotalTime, which the scan in PlayedTime resolves to the last
            // frame.
            set { PlayedTime = TimeSpan.FromTicks((long)(value * TotalTime.Ticks)); }
        }

        public static Dictionary<string, List<string>> GetAreaDeviceList() {
            Dictionary<string, List<string>> areas = new Dictionary<string, List<string>>();
            // Paths are relative to the current directory; with no Record folder the result is
            // empty.
            if (!Directory.Exists(RecordPath)) return areas;
            foreach (string area in Directory.GetDirectories(RecordPath).OrderBy(path => path)) {
                // Keys are area folder names and values are their device folder names, both sorted
                // by name.
                areas.Add(Path.GetFileName(area), Directory.GetDirectories(area).Select(Path.GetFileName).OrderBy(name => name).ToList());
            }
            return areas;
        }

        public static DateTime[] GetAreaDeviceMonthDates(string area, string device, DateTime month) {
            // Each day with at least one recording appears once, as a midnight date.
            return GetRecords(area, device).Where(start => (start.Year == month.Year) && (start.Month == month.Month)).Select(start => start.Date).Distinct().ToArray();
        }

        public static DateTime[] GetAreaDeviceDateRecords(string area, string device, DateTime day) {
            return GetRecords(area, device).Where(start => start.Date == day.Date).ToArray();
        }

        private static IEnumerable<DateTime> GetRecords(string area, string device) {
            string path = Path.Combine(RecordPath, area, device);
            if (!Directory.Exists(path)) return new DateTime[0];
            List<DateTime> records = new List<DateTime>();
            foreach (string file in Directory.GetFiles(path, "*.gif")) {
                DateTime start;
                // Only names that are exactly a start time in NameFormat count, and other .gif
                // files are skipped. Whether a file is a readable GIF is checked only by Open.
                if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file), NameFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out start)) records.Add(start);
            }
            // Ascending, so callers get recordings in start order.
            records.Sort();
            return records;
        }

        public bool Open(string area, string device, DateTime start) {
            // Closing first means a failed open leaves the player empty rather than on the
            // previous recording.
            Close();
            // The file name is rebuilt from the start time, so only times listed by GetRecords
            // resolve to a file.
            string file = Path.Combine(RecordPath, area, device, start.ToString(NameFormat) + ".gif");
            if (!File.Exists(file)) return false;
            try {
                image = Image.FromFile(file);
                int count = image.GetFrameCount(FrameDimension.Time);
                delays = new int[count];
                starts = new TimeSpan[count];
                TimeSpan total = TimeSpan.Zero;
                for (int i = 0; i < count; i++) {
                    image.SelectActiveFrame(FrameDimension.Time, i);
                    // libgdiplus holds only the selected frame's delay, GDI+ one delay a frame.
                    byte[] value = image.GetPropertyItem(DelayTag).Value;
                    // When the value holds one 4-byte delay per frame, frame i reads offset i*4,
                    // so frame 2 of 4 reads bytes 8 to 11 of 16. A shorter value holds only the
                    // selected frame's delay, at offset 0.
                    delays[i] = BitConverter.ToInt32(value, (value.Length >= (i + 1) * 4) ? i * 4 : 0);
                    // A frame starts where the earlier ones end: delays of 10 and 5 hundredths
                    // give starts of 0 and 100 ms and a total of 150 ms.
                    starts[i] = total;
                    total += TimeSpan.FromMilliseconds(delays[i] * 10);
                }
                TotalTime = total;
            }
            catch (Exception) {
                // Any failure while loading, such as a file that is not an image or lacks the
                // delay property, disposes what was loaded and reports false.
                Close();
                return false;
            }
            StartTime = start;
            // Shows the first frame and arms the timer interval for it, but playback waits for
            // Play.
            ShowFrame(0);
            return true;
        }

        public bool Play() {
            // Playback starts from the current frame without rewinding; at the last frame, the
            // next tick only raises PlayEnd again.
            if ((image == null)) return false;
            paused = false;
            timer.Start();
            return true;
        }

        public void Pause() {
            // Only a running timer is paused, so Pause after Stop or after the recording ends does
            // not let Continue restart it.
            if ((!timer.Enabled)) return;
            timer.Stop();
            paused = true;
        }

        public void Continue() {
            if ((!paused)) return;
            paused = false;
            timer.Start();
        }

        public void Stop() {
            timer.Stop();
            paused = false;
            // Rewinds to the first frame but keeps the recording open.
            if ((image != null)) ShowFrame(0);
        }

        public void Close() {
            timer.Stop();
            paused = false;
            if ((image != null)) image.Dispose();
            image = null;
            delays = new int[0];
            starts = new TimeSpan[0];
            frame = 0;
            TotalTime = TimeSpan.Zero;
            // Repaints so the old frame disappears, since OnPaint draws nothing without an image.
            // Speed and StartTime are not reset.
            Invalidate();
        }

        public void Fast() {
            // Halves a slow-down toward normal (-8 to -4, -2 to 0); otherwise doubles up to 16 (0
            // to 2, 8 to 16) and stays at 16. The new speed takes effect when the next frame is
            // shown.
            if ((Speed < 0))
                Speed = (Speed == -2) ? 0 : Speed / 2;
            else if ((Speed < 16))
                Speed = (Speed == 0) ? 2 : Speed * 2;
        }

        public void Slow() {
            // Mirror of Fast: halves a speed-up toward normal (4 to 2, 2 to 0); otherwise doubles
            // the slow-down down to -16.
            if ((Speed > 0))
                Speed = (Speed == 2) ? 0 : Speed / 2;
            else if ((Speed > -16))
                Speed = (Speed == 0) ? -2 : Speed * 2;
        }

        /// <summary>
        /// Shows a frame and sets the timer to its delay at the current speed.
        /// </summary>
        private void ShowFrame(uint number) {
            frame = number;
            image.SelectActiveFrame(FrameDimension.Time, (int)frame);
            // Delays are in hundredths of a second. A positive Speed divides the interval and a
            // negative one multiplies it, so 10 hundredths gives 100/16 = 6 ms at speed 16 and 400
            // ms at -4.
            int interval = delays[frame] * 10;
            if ((Speed > 0))
                interval /= Speed;
            else if ((Speed < 0))
                interval *= -Speed;
            // The timer accepts only positive intervals, so a zero delay, or a division below 1
            // ms, is raised to 1 ms.
            timer.Interval = Math.Max(1, interval);
            Invalidate();
        }

        private void timer_Tick(object sender, EventArgs e) {
            // Playback ends on the tick after the last frame is shown, so the last frame stays on
            // screen for its own delay before PlayEnd.
            if ((frame + 1 < TotalFrame)) {
                ShowFrame(frame + 1);
                return;
            }
            timer.Stop();
            if ((PlayEnd != null)) PlayEnd(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if ((image == null)) return;
            // The frame is stretched over the whole client area, and PlayerPaint subscribers then
            // draw on the same Graphics over it. Neither happens without an open image.
            e.Graphics.DrawImage(image, ClientRectangle);
            if ((PlayerPaint != null)) PlayerPaint(this, new IPlayer.EventArgsPaint(e.Graphics));
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Close disposes the image; the timer is owned here, so it is disposed too.
                Close();
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
