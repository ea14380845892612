/*
 * Pins down how Track and PositionOnDisc turn sector counts into bytes and minutes:seconds:frames:
 * 2352 bytes per audio sector, 2048 per data sector, 75 frames a second, and -1 time fields
 * without the time flag.
 */
using Ellemex.Framework.Burn.ViewModel;
using Xunit;

namespace Elterix.Burn.ViewModel.Tests
{
    public class PositionOnDiscTests
    {
        [Fact]
        public void AudioTrackCountsRawSectorsAndTimeWithPregapOnStart()
        {
            // 61 seconds and 10 frames long, starting after 150 sectors (2 seconds)
            var track = new Track(150, 75 * 61 + 10, 75 * 62, TrackType.AudioMode, 1, true);

            // 4585 sectors times 2352 raw audio bytes is 10,783,920.
            Assert.Equal((75 * 61 + 10) * 2352L, track.ReadableLength.Bytes);
            // 4585 frames at 75 per second is 61 seconds and 10 frames, read as 1:01:10.
            MinutesSecondsFrames length = track.ReadableLength.MinutesSecondsFrames;
            Assert.Equal(1, length.minutes);
            Assert.Equal(1, length.seconds);
            Assert.Equal(10, length.frames);

            Assert.Equal(75 * 62 * 2352L, track.OverallLength.Bytes);
            // The start of 150 plus a further 150-sector pregap gives 300 frames, which is
            // 0:04:00.
            MinutesSecondsFrames start = track.StartSector.MinutesSecondsFrames;
            Assert.Equal(0, start.minutes);
            Assert.Equal(4, start.seconds);
            Assert.Equal(0, start.frames);
        }

        [Fact]
        public void DataTrackWithoutTimeFormatCountsUserDataAndNoTime()
        {
            var track = new Track(0, 1000, 1002, TrackType.DataMode1, 2, false);

            Assert.Equal(1000 * 2048L, track.ReadableLength.Bytes);
            Assert.Equal(1002 * 2048L, track.OverallLength.Bytes);
            MinutesSecondsFrames msf = track.ReadableLength.MinutesSecondsFrames;
            Assert.Equal(-1, msf.minutes);
            Assert.Equal(-1, msf.seconds);
            Assert.Equal(-1, msf.frames);
        }

        [Fact]
        public void FirstSessionSizeIsTakenOnlyWithoutNormalMultiplicator()
        {
            var firstSession = new PositionOnDisc(false, 123456, false) { Sectors = 10 };
            var normal = new PositionOnDisc(false, 123456, true) { Sectors = 10 };

            // With the third argument false the given size stands and Sectors is ignored; with
            // true it is 10 × 2048 = 20480.
            Assert.Equal(123456, firstSession.Bytes);
            Assert.Equal(10 * 2048L, normal.Bytes);
        }

        [Fact]
        public void ExplicitBytesWinOverSectorsAndFirstSessionSize()
        {
            var audio = new PositionOnDisc(true) { Sectors = 10, Bytes = 7 };
            var firstSession = new PositionOnDisc(false, 123456, false) { Sectors = 10, Bytes = 7 };

            // A set Bytes value is returned as is, for audio and first-session positions alike.
            Assert.Equal(7, audio.Bytes);
            Assert.Equal(7, firstSession.Bytes);
        }
    }
}
