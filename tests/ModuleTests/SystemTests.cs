/*
 * Checks start-up, status, presets, power, beep and reboot through Processor, matching exact
 * command strings on DATA_TX and the feedback set by replies. Replies are acted on as they arrive,
 * whether or not FunctionMain has run.
 */
using System.Linq;
using Xunit;

namespace ModuleTests
{
    public class SystemTests
    {
        /// <summary>
        /// The six queries the status button sends; start-up sends the same six after a power
        /// query.
        /// </summary>
        static readonly string[] StatusQueries =
            { "r status!\r", "r hdmi 0 arc!\r", "r hdmi 0 stream!\r", "r hdbt 0 arc!\r", "r hdbt 0 stream!\r", "r coax_analog out 0 audio!\r" };

        [Fact]
        public void Start_queries_power_and_status_and_resets_the_feedback()
        {
            var processor = new Processor();
            // These replies set power and routing feedback before start, so the zero asserts below
            // show that FunctionMain clears them.
            processor.Receive("power on\rinput 3 -> output 4\r");

            processor.Module.FunctionMain(null);

            Assert.Equal(StatusQueries.Prepend("r power!\r"), processor.TakeSent());
            Assert.Equal(0, processor.Feedback("FB_SYSTEM_POWER"));
            Assert.Equal(0, processor.Feedback("FB_HDMI_SIGNALSOURCE_SWITCH[4]"));
        }

        [Fact]
        public void Status_sends_the_status_queries()
        {
            var processor = new Processor();

            processor.Press("SYSTEM_STATUS");

            Assert.Equal(StatusQueries, processor.TakeSent());
        }

        [Fact]
        public void Presets_are_saved_recalled_and_cleared_by_number()
        {
            var processor = new Processor();
            processor.Set("PRESET_SELECTED", 3);

            processor.Press("SAVE_PRESET");
            processor.Press("RECALL_PRESET");
            processor.Press("CLEAR_PRESET");

            // The preset commands are expected with no line ending, while the power, beep and
            // reboot commands end in CR LF.
            Assert.Equal(new[] { "s save preset 3!", "s recall preset 3!", "s clear preset 3!" }, processor.TakeSent());
        }

        [Fact]
        public void Power_toggles_and_its_replies_set_the_feedback()
        {
            var processor = new Processor();

            // Each press flips the state, so two presses from the start send 1 then 0.
            processor.Press("SYSTEM_POWER");
            processor.Press("SYSTEM_POWER");
            Assert.Equal(new[] { "s power 1!\r\n", "s power 0!\r\n" }, processor.TakeSent());

            processor.Receive("power on\r");
            Assert.Equal(1, processor.Feedback("FB_SYSTEM_POWER"));

            // Routing feedback is set first so the power-off reply can be seen to clear it too.
            processor.Receive("input 3 -> output 4\r");
            processor.Receive("power off\r");
            Assert.Equal(0, processor.Feedback("FB_SYSTEM_POWER"));
            Assert.Equal(0, processor.Feedback("FB_HDMI_SIGNALSOURCE_SWITCH[4]"));
        }

        [Fact]
        public void Replies_are_acted_on_once_their_CR_has_come_each_in_turn()
        {
            var processor = new Processor();

            // Without its CR the reply stays in the buffer and is not acted on; the next chunk
            // completes it and carries a second whole reply.
            processor.Receive("power o");
            Assert.Equal(0, processor.Feedback("FB_SYSTEM_POWER"));

            processor.Receive("n\rbeep on\r");
            Assert.Equal(1, processor.Feedback("FB_SYSTEM_POWER"));
            Assert.Equal(1, processor.Feedback("FB_SYSTEM_BEEP"));
        }

        [Fact]
        public void Beep_toggles_and_its_replies_set_the_feedback()
        {
            var processor = new Processor();

            processor.Press("SYSTEM_BEEP");
            processor.Press("SYSTEM_BEEP");
            Assert.Equal(new[] { "s beep 1!\r\n", "s beep 0!\r\n" }, processor.TakeSent());

            processor.Receive("beep on\r");
            Assert.Equal(1, processor.Feedback("FB_SYSTEM_BEEP"));
            processor.Receive("beep off\r");
            Assert.Equal(0, processor.Feedback("FB_SYSTEM_BEEP"));
        }

        [Fact]
        public void Reboot_is_sent_only_while_the_power_is_on_and_its_reply_resets_the_feedback()
        {
            var processor = new Processor();

            // Power feedback starts at 0, so this press sends nothing; only after the power-on
            // reply does the reboot command go out.
            processor.Press("SYSTEM_REBOOT");
            Assert.Empty(processor.TakeSent());

            processor.Receive("power on\r");
            processor.Press("SYSTEM_REBOOT");
            Assert.Equal(new[] { "s reboot!\r\n" }, processor.TakeSent());

            processor.Receive("Reboot...\r");
            Assert.Equal(0, processor.Feedback("FB_SYSTEM_POWER"));
        }
    }
}
