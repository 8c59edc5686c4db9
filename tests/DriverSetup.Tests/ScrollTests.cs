/*
 * Drives CustomScrollbar with simulated presses and drags and with direct property sets. It counts
 * Scroll events to show that only mouse input raises them, and only when Value changes. It also
 * checks how Win32API.MakeLong packs two 16-bit words.
 */
using System;
using System.Drawing;
using Xunit;

namespace DriverSetup.Tests
{
    public class ScrollTests
    {
        int scrolls;

        /// <summary>170 px high with 17 px arrows: the channel is 136 px, the thumb 34 px at 0..40.</summary>
        CustomScrollbar Bar()
        {
            CustomScrollbar bar = new CustomScrollbar();
            bar.UpArrowImage = new Bitmap(17, 17);
            bar.DownArrowImage = new Bitmap(17, 17);
            bar.ThumbBottomImage = new Bitmap(17, 6);
            bar.Size = new Size(17, 170);
            bar.Maximum = 30;
            bar.LargeChange = 10;
            bar.Scroll += delegate { scrolls++; };
            return bar;
        }

        [Fact]
        public void ArrowsAndChannelMoveByTheirStepsWithinTheLimits()
        {
            CustomScrollbar bar = Bar();

            // 165 falls in the bottom 17 px arrow (153..170), so Value steps by 1.
            WizardTest.Press(bar, 5, 165);
            Assert.Equal(1, bar.Value);
            // The second up-arrow press finds Value already at 0, so nothing changes and the count
            // stays 2.
            WizardTest.Press(bar, 5, 5);
            WizardTest.Press(bar, 5, 5);
            Assert.Equal(0, bar.Value);
            Assert.Equal(2, scrolls);

            // Presses in the channel away from the thumb move by LargeChange, 10.
            WizardTest.Press(bar, 5, 140);
            Assert.Equal(10, bar.Value);
            WizardTest.Press(bar, 5, 20);
            Assert.Equal(0, bar.Value);
            // Three presses reach Maximum 30, and the last two are clamped and raise nothing, so
            // the total is 4 + 3 = 7.
            for (int i = 0; i < 5; i++)
                WizardTest.Press(bar, 5, 150);
            Assert.Equal(30, bar.Value);
            Assert.Equal(7, scrolls);
        }

        [Fact]
        public void DraggingTheThumbFollowsTheMouse()
        {
            CustomScrollbar bar = Bar();

            WizardTest.Press(bar, 5, 27);
            // 27 grabs the thumb, and 51 px is half the 102 px it can travel (136 channel minus 34
            // thumb), so Value becomes half of 30.
            WizardTest.Mouse(bar, "Move", 5, 27 + 51);
            Assert.Equal(15, bar.Value);
            WizardTest.Mouse(bar, "Move", 5, 400);
            Assert.Equal(30, bar.Value);
            // Once the button is up, movement no longer drags.
            WizardTest.Mouse(bar, "Up", 5, 400);
            WizardTest.Mouse(bar, "Move", 5, 27);
            Assert.Equal(30, bar.Value);
            Assert.Equal(2, scrolls);
        }

        [Fact]
        public void SettingFromCodeKeepsValueInRangeAndRaisesNothing()
        {
            CustomScrollbar bar = Bar();

            bar.Value = 50;
            Assert.Equal(30, bar.Value);
            // Lowering Maximum below Value pulls Value down to it.
            bar.Maximum = 6;
            Assert.Equal(6, bar.Value);
            bar.Value = -3;
            Assert.Equal(0, bar.Value);
            Assert.Equal(0, scrolls);
        }

        [Fact]
        public void MakeLongPutsLowAndHighWords()
        {
            Assert.Equal(0x00070005, Win32API.MakeLong(5, 7));
            // A negative high word fills the top 16 bits, while a negative low word is masked to
            // 0xFFFF and leaves the high word alone.
            Assert.Equal(unchecked((int)0xFFFF0005), Win32API.MakeLong(5, -1));
            Assert.Equal(0x0001FFFF, Win32API.MakeLong(-1, 1));
        }
    }
}
