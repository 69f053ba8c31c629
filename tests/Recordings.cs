using System;
using System.IO;
using Xunit;

// Forms and the working directory are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestPlayerBase.Tests
{
    /// <summary>
    /// A working directory with Record/ laid out as the recorder writes it, each recording a copy of
    /// tiny.gif: 4 frames with delays of 4, 8, 4 and 12 hundredths of a second.
    /// </summary>
    static class Recordings
    {
        public static readonly DateTime Today8 = DateTime.Today.AddHours(8);
        public static readonly DateTime Today9 = DateTime.Today.AddHours(9);
        public static readonly DateTime Today12 = DateTime.Today.AddHours(12);
        public static readonly DateTime LastMonth = DateTime.Today.AddMonths(-1).AddHours(10);
        public static readonly DateTime Unreadable = new DateTime(2000, 1, 1);
        static readonly string root = Make();

        static string Make() {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string gif = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tiny.gif");
            foreach (DateTime start in new[] { Today9, Today8, LastMonth }) Copy(gif, dir, "一区", "设备1", start.ToString("yyyyMMddHHmmss"));
            Copy(gif, dir, "一区", "设备2", Today12.ToString("yyyyMMddHHmmss"));
            Copy(gif, dir, "二区", "摄像头A", Today8.ToString("yyyyMMddHHmmss"));
            Copy(gif, dir, "一区", "设备1", "notarecord");
            Copy(gif, dir, "一区", "设备1", "20261301080000");
            File.WriteAllText(Path.Combine(dir, "Record", "一区", "设备1", Unreadable.ToString("yyyyMMddHHmmss") + ".gif"), "not a picture");
            return dir;
        }

        static void Copy(string gif, string dir, string area, string device, string name) {
            Directory.CreateDirectory(Path.Combine(dir, "Record", area, device));
            File.Copy(gif, Path.Combine(dir, "Record", area, device, name + ".gif"));
        }

        public static void Enter() {
            Directory.SetCurrentDirectory(root);
        }
    }
}
