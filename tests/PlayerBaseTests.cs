/*
 * Tests PlayerBase directly against the prepared recordings: speed stepping, which files count as
 * recordings, frame-based seeking and the PlayerPaint event. Each test instance calls
 * Recordings.Enter first, because the static listing methods resolve their paths from the current
 * directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Player;
using Xunit;

namespace TestPlayerBase.Tests
{
    public class PlayerBaseTests
    {
        public PlayerBaseTests() {
            Recordings.Enter();
        }

        [Fact]
        public void SpeedStepsByTwoAndStopsAtSixteen() {
            PlayerBase player = new PlayerBase();
            // From normal, five Fast calls double the speed to the cap of 16 and then hold there.
            int[] fast = Enumerable.Range(0, 5).Select(i => { player.Fast(); return player.Speed; }).ToArray();
            Assert.Equal(new[] { 2, 4, 8, 16, 16 }, fast);
            int[] slow = Enumerable.Range(0, 9).Select(i => { player.Slow(); return player.Speed; }).ToArray();
            // Slow halves back through normal, then doubles the slow-down to -16 and holds there.
            Assert.Equal(new[] { 8, 4, 2, 0, -2, -4, -8, -16, -16 }, slow);
            player.Fast();
            // Fast from -16 halves the slow-down.
            Assert.Equal(-8, player.Speed);
        }

        [Fact]
        public void OnlyReadableFilesNamedByTimeAreRecordings() {
            Assert.Equal(new[] { Recordings.Today8, Recordings.Today9 }, PlayerBase.GetAreaDeviceDateRecords("一区", "设备1", DateTime.Today));
            Assert.Equal(new[] { Recordings.LastMonth.Date }, PlayerBase.GetAreaDeviceMonthDates("一区", "设备1", Recordings.LastMonth));
            PlayerBase player = new PlayerBase();
            // Today12 is listed under another device, so no file of that name exists here.
            Assert.False(player.Open("一区", "设备1", Recordings.Today12));
            Assert.False(player.Open("一区", "设备1", Recordings.Unreadable));
            // Both failed opens leave no image, so Play refuses.
            Assert.False(player.Play());
            // The temp folder is expected to hold no Record folder, so no areas are listed.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Assert.Empty(PlayerBase.GetAreaDeviceList());
        }

        [Fact]
        public void SeekingFollowsEachFramesOwnDelay() {
            PlayerBase player = new PlayerBase();
            Assert.True(player.Open("一区", "设备1", Recordings.Today8));
            Assert.Equal(4u, player.TotalFrame);
            Assert.Equal(TimeSpan.FromMilliseconds(280), player.TotalTime);
            // With frame starts of 0, …, 120 and 160 ms, 130 ms falls in frame 2, and PlayedTime
            // then reports that frame's start.
            player.PlayedTime = TimeSpan.FromMilliseconds(130);
            Assert.Equal(2u, player.FrameNumber);
            Assert.Equal(TimeSpan.FromMilliseconds(120), player.PlayedTime);
            player.PlayPosition = 1f;
            Assert.Equal(3u, player.FrameNumber);
            // Position 1 seeks to the last frame, whose start gives a position of 160/280.
            Assert.Equal(160f / 280f, player.PlayPosition, 4);
            // An out-of-range frame number is clamped to the last frame.
            player.FrameNumber = 9;
            Assert.Equal(3u, player.FrameNumber);
            player.Stop();
            Assert.Equal(0u, player.FrameNumber);
        }

        [Fact]
        public void PaintingAFrameRaisesPlayerPaint() {
            using (Form form = new Form()) {
                PlayerBase player = new PlayerBase();
                int painted = 0;
                player.PlayerPaint += (sender, e) => { Assert.NotNull(e.Graphics); painted++; };
                form.Controls.Add(player);
                form.Show();
                player.Refresh();
                // Nothing is painted and no event is raised before a recording is open.
                Assert.Equal(0, painted);
                player.Open("一区", "设备1", Recordings.Today8);
                // Refresh paints synchronously, so the event has fired exactly once when it
                // returns.
                player.Refresh();
                Assert.Equal(1, painted);
            }
        }
    }
}
