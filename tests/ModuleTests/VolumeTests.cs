/*
 * Checks the coaxial volume controls through Processor. The ramp tests rely on waits that really
 * sleep, so they take real time, and their sleeps decide how many steps happen.
 */
using System.Threading;
using Xunit;

namespace ModuleTests
{
    public class VolumeTests
    {
        [Fact]
        public void Slider_sets_the_volume_unless_muted_and_unmuting_restores_the_reported_volume_and_mute_replies_set_the_feedback()
        {
            var processor = new Processor();
            // This reported volume, 20, is what unmuting restores later, not the 12 or 15 set by
            // the slider.
            processor.Receive("coaxial_analog output 3 audio volume 20\r");
            Assert.Equal(20, processor.Feedback("FB_SLIDER_VOLUME_SET[3]"));

            processor.Set("SLIDER_VOLUME_SET[3]", 12);
            processor.Press("COAXIAL_VOLUME_MUTE[3]");
            Assert.Equal(1, processor.Feedback("FB_COAXIAL_VOLUME_MUTE[3]"));
            // While muted, the slider moves its feedback to 15 but sends nothing, since the
            // expected list holds only three commands.
            processor.Set("SLIDER_VOLUME_SET[3]", 15);
            Assert.Equal(15, processor.Feedback("FB_SLIDER_VOLUME_SET[3]"));
            processor.Press("COAXIAL_VOLUME_MUTE[3]");

            Assert.Equal(new[] { "s coax_analog out 3 audio vol 12!\r", "s coax_analog out 3 audio mute 1!\r", "s coax_analog out 3 audio mute 0!\r" },
                processor.TakeSent());
            Assert.Equal(0, processor.Feedback("FB_COAXIAL_VOLUME_MUTE[3]"));
            Assert.Equal(20, processor.Feedback("FB_SLIDER_VOLUME_SET[3]"));

            processor.Receive("coaxial_analog output 3 audio mute on\r");
            Assert.Equal(1, processor.Feedback("FB_COAXIAL_VOLUME_MUTE[3]"));
            processor.Receive("coaxial_analog output 3 audio mute off\r");
            Assert.Equal(0, processor.Feedback("FB_COAXIAL_VOLUME_MUTE[3]"));
        }

        [Fact]
        public void Volume_up_held_repeats_after_a_second_and_stops_at_30()
        {
            var processor = new Processor();
            // Setting the slider sends vol 27 itself, the first expected string.
            processor.Set("SLIDER_VOLUME_SET[1]", 27);

            processor.Set("COAXIAL_VOLUME_UP[1]", 1);
            Thread.Sleep(1800);
            processor.Set("COAXIAL_VOLUME_UP[1]", 0);

            // The hold sends 28, 29 and 30 and nothing more within 1800 ms, so 30 is the ceiling.
            Assert.Equal(new[] { "s coax_analog out 1 audio vol 27!\r", "s coax_analog out 1 audio vol 28!\r", "s coax_analog out 1 audio vol 29!\r",
                "s coax_analog out 1 audio vol 30!\r" }, processor.TakeSent());
            Assert.Equal(30, processor.Feedback("FB_SLIDER_VOLUME_SET[1]"));
        }

        [Fact]
        public void Volume_down_steps_once_when_tapped_and_stops_on_release_when_held()
        {
            var processor = new Processor();
            processor.Set("SLIDER_VOLUME_SET[2]", 10);

            processor.Press("COAXIAL_VOLUME_DOWN[2]");
            // 1300 ms is past the one-second repeat delay, so a single step from 10 to 9 shows
            // that a tap does not start repeating.
            Thread.Sleep(1300);
            Assert.Equal(9, processor.Feedback("FB_SLIDER_VOLUME_SET[2]"));

            processor.Set("COAXIAL_VOLUME_DOWN[2]", 1);
            Thread.Sleep(1500);
            processor.Set("COAXIAL_VOLUME_DOWN[2]", 0);
            Thread.Sleep(300);
            ushort released = processor.Feedback("FB_SLIDER_VOLUME_SET[2]");
            Thread.Sleep(500);

            // From 9, a value below 8 means at least two steps during the hold; an unchanged value
            // 500 ms after release shows the repeats have stopped.
            Assert.True(released < 8);
            Assert.Equal(released, processor.Feedback("FB_SLIDER_VOLUME_SET[2]"));
        }
    }
}
