/*
 * Checks the module's output commands and reply parsing through Processor. Each test sets module
 * inputs and compares what went out on DATA_TX via TakeSent. It then feeds device replies with
 * Receive and reads the feedback outputs, which are set within the call because every reply here
 * ends in CR.
 */
using Xunit;

namespace ModuleTests
{
    public class OutputTests
    {
        [Fact]
        public void Video_routing_is_sent_and_its_reply_sets_the_output_source()
        {
            var processor = new Processor();

            // The array index becomes the input number and the value the output number, while the
            // reply below sets the feedback of the output to the input it names.
            processor.Set("HDMI_SIGNALSOURCE_SWITCH[2]", 5);
            Assert.Equal(new[] { "s in 2 av out 5!\r" }, processor.TakeSent());

            processor.Receive("input 3 -> output 4\r");
            Assert.Equal(3, processor.Feedback("FB_HDMI_SIGNALSOURCE_SWITCH[4]"));
        }

        /// <summary>
        /// Runs once with the HDMI signals and hdmi replies and once with HDBT and hdbt.
        /// </summary>
        [Theory]
        [InlineData("HDMI", "hdmi")]
        [InlineData("HDBT", "hdbt")]
        public void Output_arc_stream_and_scaler_are_sent_and_their_replies_set_the_feedback(string input, string port)
        {
            var processor = new Processor();

            // A value of 1 goes out as 1, while 2 for ARC and 3 for stream both go out as 0, as
            // the expected list shows.
            processor.Set(input + "_OUTPUT_ARC[1]", 1);
            processor.Set(input + "_OUTPUT_ARC[2]", 2);
            processor.Set(input + "_OUTPUT_STREAM[3]", 1);
            processor.Set(input + "_OUTPUT_STREAM[4]", 3);
            processor.Set(input + "_OUTPUT_SCALER[5]", 2);
            Assert.Equal(new[] { $"s {port} 1 arc 1!\r", $"s {port} 2 arc 0!\r", $"s {port} 3 stream 1!\r", $"s {port} 4 stream 0!\r", $"s {port} 5 scaler 2!\r" },
                processor.TakeSent());

            // The mode words map to numbers: bypass to 1, 4k->1080p to 2 and auto to 3, each
            // stored under the output number in the reply.
            processor.Receive($"{port} output 3 set to 4k->1080p mode\r");
            processor.Receive($"{port} output 4 set to bypass mode\r");
            processor.Receive($"{port} output 5 set to auto mode\r");
            Assert.Equal(2, processor.Feedback($"FB_{input}_OUTPUT_SCALER[3]"));
            Assert.Equal(1, processor.Feedback($"FB_{input}_OUTPUT_SCALER[4]"));
            Assert.Equal(3, processor.Feedback($"FB_{input}_OUTPUT_SCALER[5]"));

            // Off is fed back as 2, not 0, matching the 1 and 2 used on the input side.
            processor.Receive($"{port} output 1 arc on\r");
            Assert.Equal(1, processor.Feedback($"FB_{input}_OUTPUT_ARC[1]"));
            processor.Receive($"{port} output 1 arc off\r");
            Assert.Equal(2, processor.Feedback($"FB_{input}_OUTPUT_ARC[1]"));

            processor.Receive($"{port} output 2 stream Enable\r");
            Assert.Equal(1, processor.Feedback($"FB_{input}_OUTPUT_STREAM[2]"));
            processor.Receive($"{port} output 2 stream Disable\r");
            Assert.Equal(2, processor.Feedback($"FB_{input}_OUTPUT_STREAM[2]"));
        }

        [Theory]
        [InlineData("HDMI_HDBT_AUDIO_SWITCH", "s out", "hdmi/hdbt output")]
        [InlineData("COAXIAL_AUDIO_SWITCH", "s coax_analog out", "coaxial_analog output")]
        public void Audio_routing_is_sent_and_its_replies_set_the_source(string input, string command, string reply)
        {
            var processor = new Processor();

            processor.Set(input + "[2]", 7);
            Assert.Equal(new[] { $"{command} 2 audio from 7!\r" }, processor.TakeSent());

            // The expected sources come in blocks of eight: hdmi input 3 gives 3, hdmi out 3 gives
            // 3 + 8 = 11, hdbt out 3 gives 19, embed audio 3 gives 27, default gives 0.
            processor.Receive($"{reply} 2 audio from hdmi input 3\r");
            Assert.Equal(3, processor.Feedback($"FB_{input}[2]"));
            processor.Receive($"{reply} 2 audio from hdmi out 3\r");
            Assert.Equal(11, processor.Feedback($"FB_{input}[2]"));
            processor.Receive($"{reply} 2 audio from hdbt out 3\r");
            Assert.Equal(19, processor.Feedback($"FB_{input}[2]"));
            processor.Receive($"{reply} 2 audio from embed audio 3\r");
            Assert.Equal(27, processor.Feedback($"FB_{input}[2]"));
            processor.Receive($"{reply} 2 audio default\r");
            Assert.Equal(0, processor.Feedback($"FB_{input}[2]"));
        }

        [Theory]
        [InlineData("hdmi input", "FB_HDMI_INPUT_STATE")]
        [InlineData("hdmi output", "FB_HDMI_OUTPUT_STATE")]
        [InlineData("hdbt output", "FB_HDBT_OUTPUT_STATE")]
        public void Connection_replies_set_and_clear_the_port_state(string port, string feedback)
        {
            var processor = new Processor();

            processor.Receive($"{port} 2: connect\r");
            Assert.Equal(1, processor.Feedback(feedback + "[2]"));
            // "disconnect" contains "connect", so this checks that it still clears the state to 0.
            processor.Receive($"{port} 2: disconnect\r");
            Assert.Equal(0, processor.Feedback(feedback + "[2]"));
        }
    }
}
