using System.Drawing;
using System.IO;
using Xunit;

namespace NorroRio.Tests
{
    /// <summary>
    /// 設定データの CSV 出力と印刷を、機器から読み込んだ値で行います。
    /// </summary>
    public class OutputJobTests
    {
        [Fact]
        public void Csv_HoldsTheCaptionsAndTheValuesReadFromTheDevice()
        {
            // GetTempFileName creates an empty file, which the host is given as its output path.
            string file = Path.GetTempFileName();
            using (var device = StandIns.Tcp())
            {
                StandIns.Host("csv " + StandIns.Model + " " + device.Link + " " + file);
            }

            string csv = File.ReadAllText(file);
            Assert.StartsWith("Device name: DB600", csv);
            // The expected 137.0 is the SV upper-limit preset listed in StandIns.Presets.
            Assert.Contains(",SV limit (max),137.0", csv);
            Assert.Contains(",Input type,K1", csv);
            File.Delete(file);
        }

        [Fact]
        public void Print_RendersPages_AndTheFirstIsNotBlank()
        {
            string prefix = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (var device = StandIns.Tcp())
            {
                Assert.Contains("pages: 3", StandIns.Host("print " + StandIns.Model + " " + device.Link + " " + prefix));
            }

            // The first page is read from the prefix with -1.png appended.
            using (var page = new Bitmap(prefix + "-1.png"))
            {
                int dark = 0;
                // Every fourth pixel in each direction is sampled; more than 100 samples darker
                // than brightness 0.5 count as drawn content.
                for (int y = 0; y < page.Height; y += 4)
                {
                    for (int x = 0; x < page.Width; x += 4)
                    {
                        dark += page.GetPixel(x, y).GetBrightness() < 0.5 ? 1 : 0;
                    }
                }

                Assert.True(dark > 100, "dark pixels: " + dark);
            }
        }
    }
}
