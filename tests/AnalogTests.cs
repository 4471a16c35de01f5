/*
 * Checks two Visual.Analog helpers: how ColorManager steps a color, and that a CaptionList
 * survives binary serialization.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Fenlevia.Visual.Analog;
using Xunit;

namespace Fenlevia.Tests
{
    public class AnalogTests
    {
        [Fact]
        public void StepColorBlendsTowardWhiteAboveHundredAndBlackBelow()
        {
            Color c = Color.FromArgb(255, 100, 100, 100);
            // The expected values fit a linear blend: 100 leaves the color alone, 50 halves 100 to
            // 50, 150 moves 100 halfway to 255, giving 177, and 300 and -5 end at 255 and 0.
            Assert.Equal(c, ColorManager.StepColor(c, 100));
            Assert.Equal(177, ColorManager.StepColor(c, 150).R);
            Assert.Equal(50, ColorManager.StepColor(c, 50).R);
            Assert.Equal(255, ColorManager.StepColor(c, 300).R);
            Assert.Equal(0, ColorManager.StepColor(c, -5).R);
        }

        [Fact]
        public void CaptionListRoundTrips()
        {
            CaptionList list = new CaptionList();
            list.Add(new Caption { Text = "rpm", CapColor = Color.Red, Position = new PointF(1.5f, 2f) });
            // The stream is rewound to 0 before reading back; colors are compared by ARGB value.
            MemoryStream ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, list);
            ms.Position = 0;
            CaptionList back = (CaptionList)new BinaryFormatter().Deserialize(ms);
            Assert.Equal("rpm", back[0].Text);
            Assert.Equal(Color.Red.ToArgb(), back[0].CapColor.ToArgb());
            Assert.Equal(new PointF(1.5f, 2f), back[0].Position);
        }
    }
}
