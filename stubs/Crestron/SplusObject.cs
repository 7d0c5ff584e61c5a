// Stand-in for Crestron's SIMPL+ runtime (the control processor is the host that really provides it):
// the base class of a user module, its signal registries, error log and waits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Crestron.Logos.SplusLibrary;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public delegate void WaitFunction(object stateInfo);

    public class Wait
    {
        readonly List<Wait> list;

        internal Wait(List<Wait> list, int hundredths, WaitFunction callback)
        {
            this.list = list;
            lock (list) list.Add(this);
            new Thread(() => { Functions.Delay(hundredths); if (IsPending()) callback(this); }) { IsBackground = true }.Start();
        }

        bool IsPending() { lock (list) return list.Contains(this); }

        public void RemoveFromList() { lock (list) list.Remove(this); }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool isNvram, bool isArray) {}
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller) {}

        // The processor keeps the structure's members in NVRAM; here nothing outlives the program.
        public void PopulateCustomAttributeList(bool isNvram) {}
    }

    public class SocketInfo
    {
        public readonly bool ResolveHostName = true;

        public SocketInfo(int version, SplusObject owner) {}
    }

    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, BufferInput> m_StringInputList = new Dictionary<uint, BufferInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected SplusStructureBase NVRAM;
        readonly List<Wait> waits = new List<Wait>();

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) {}

        public abstract void LogosSplusInitialize();

        public virtual void LogosSimplSharpInitialize() {}

        public virtual object FunctionMain(object obj) => obj;

        // Host side: the registered signals by the module's names, an array's elements as NAME[i] from 1.
        public Dictionary<string, object> Signals()
        {
            var registered = new HashSet<object>(m_DigitalInputList.Values.Concat<object>(m_DigitalOutputList.Values)
                .Concat(m_AnalogInputList.Values).Concat(m_AnalogOutputList.Values)
                .Concat(m_StringInputList.Values).Concat(m_StringOutputList.Values));
            var signals = new Dictionary<string, object>();
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value = field.GetValue(this);
                if (registered.Contains(value))
                    signals[field.Name] = value;
                else if (value is IEnumerable<object> array)
                {
                    int index = 0;
                    foreach (object element in array)
                    {
                        index++;
                        if (registered.Contains(element)) signals[field.Name + "[" + index + "]"] = element;
                    }
                }
            }
            return signals;
        }

        protected SplusExecutionContext SplusThreadStartCode(object cause) => new SplusExecutionContext();

        protected SplusExecutionContext SplusFunctionMainStartCode() => new SplusExecutionContext();

        // The processor's error log.
        protected void ObjectCatchHandler(Exception e) => Console.Error.WriteLine(e);

        protected void ObjectFinallyHandler(SignalEventArgs args = null) {}

        protected void MakeString(CrestronString target, string format, params object[] args) =>
            target.UpdateValue(string.Format(format, args));

        protected void CreateWait(string name, int hundredths, WaitFunction callback) => new Wait(waits, hundredths, callback);

        protected void CancelAllWait() { lock (waits) waits.Clear(); }
    }
}
