// Plays the control processor's part: loads the module, starts it and carries its signals.
// Reads one signal change a line: "NAME value", "NAME index value", or "DATA_RX text" with \r and \n for CR and LF.
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using UserModule_HDMI_MATRIX_8X8_SWITCH_DORRAREL;

var module = new UserModuleClass_HDMI_MATRIX_8X8_SWITCH_DORRAREL("HDMI_MATRIX", "1", CrestronStringEncoding.eEncodingASCII);
module.LogosSplusInitialize();
module.LogosSimplSharpInitialize();
Dictionary<string, object> signals = module.Signals();
foreach (var (name, signal) in signals)
{
    if (signal is OutputSignal output) output.Changed += value => Console.WriteLine($"{name} {value}");
    if (signal is StringOutput serial) serial.Sent += text => Console.WriteLine($"{name} {text.Replace("\r", "\\r").Replace("\n", "\\n")}");
}
module.FunctionMain(null);

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 2);
    if (words.Length == 2 && signals.GetValueOrDefault(words[0]) is BufferInput buffer)
    {
        buffer.Receive(words[1].Replace("\\r", "\r").Replace("\\n", "\n"));
        continue;
    }
    words = line.Split(' ');
    string key = words.Length == 2 ? words[0] : words.Length == 3 && int.TryParse(words[1], out int index) ? $"{words[0]}[{index}]" : null;
    object input = key == null ? null : signals.GetValueOrDefault(key);
    if (!ushort.TryParse(words[^1], out ushort value)) input = null;
    if (input is DigitalInput digital) digital.SetValue(value);
    else if (input is AnalogInput analog) analog.SetValue(value);
    else Console.Error.WriteLine($"not a change of an input of the module: {line}");
}
