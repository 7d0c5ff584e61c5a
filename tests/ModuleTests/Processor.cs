/*
 * Hosts the module as the example program does, but leaves FunctionMain to the tests, and records
 * every string sent on DATA_TX until TakeSent takes it.
 */
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using UserModule_HDMI_MATRIX_8X8_SWITCH_DORRAREL;

namespace ModuleTests
{
    // The processor's part: the module created, initialized and joined as the example program does.
    sealed class Processor
    {
        public readonly UserModuleClass_HDMI_MATRIX_8X8_SWITCH_DORRAREL Module =
            new UserModuleClass_HDMI_MATRIX_8X8_SWITCH_DORRAREL("HDMI_MATRIX", "1", CrestronStringEncoding.eEncodingASCII);
        readonly Dictionary<string, object> signals;
        readonly List<string> sent = new List<string>();

        public Processor()
        {
            // Signals lists only signals already registered in the module's lists, so
            // initialization must come first.
            Module.LogosSplusInitialize();
            signals = Module.Signals();
            ((StringOutput)signals["DATA_TX"]).Sent += text => { lock (sent) sent.Add(text); };
        }

        public void Set(string name, ushort value)
        {
            if (signals[name] is DigitalInput digital) digital.SetValue(value);
            else ((AnalogInput)signals[name]).SetValue(value);
        }

        public void Press(string name)
        {
            // A digital input runs handlers only on a change, so on an input already at 1 only the
            // release handlers run.
            Set(name, 1);
            Set(name, 0);
        }

        public void Receive(string reply) => ((BufferInput)signals["DATA_RX"]).Receive(reply);

        public ushort Feedback(string name) => ((OutputSignal)signals[name]).Value;

        // What the module has sent on DATA_TX since the last call.
        public string[] TakeSent()
        {
            // Sent can be raised from the background threads that run waits, so the list is locked
            // here and where it is filled.
            lock (sent)
            {
                string[] all = sent.ToArray();
                sent.Clear();
                return all;
            }
        }
    }
}
