// Stand-in for Crestron's SIMPL+ runtime (the control processor is the host that really provides it):
// a module's input and output signals. The members marked "host side" are the processor's part.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
        internal readonly uint ArrayIndex;

        internal SignalEventArgs(uint arrayIndex) { ArrayIndex = arrayIndex; }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag) { this.handler = handler; }

        internal static void RunAll(List<InputChangeHandlerWrapper> handlers, uint arrayIndex)
        {
            foreach (InputChangeHandlerWrapper wrapper in handlers) wrapper.handler(new SignalEventArgs(arrayIndex));
        }
    }

    public class DigitalInput
    {
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();
        readonly uint arrayIndex;
        bool high;

        public DigitalInput(uint number, SplusObject owner) : this(number, number, owner) {}

        public DigitalInput(uint number, uint firstNumberOfArray, SplusObject owner) { arrayIndex = number - firstNumberOfArray + 1; }

        // Host side: push handlers run when the input goes from 0 to 1, release handlers from 1 to 0.
        public void SetValue(ushort value)
        {
            if (high == (value != 0)) return;
            high = value != 0;
            InputChangeHandlerWrapper.RunAll(high ? OnDigitalPush : OnDigitalRelease, arrayIndex);
        }
    }

    public class AnalogInput
    {
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();
        readonly uint arrayIndex;

        public AnalogInput(uint number, SplusObject owner) : this(number, number, owner) {}

        public AnalogInput(uint number, uint firstNumberOfArray, SplusObject owner) { arrayIndex = number - firstNumberOfArray + 1; }

        public ushort UshortValue { get; private set; }

        // Host side: each time the input is set, its change handlers run.
        public void SetValue(ushort value)
        {
            UshortValue = value;
            InputChangeHandlerWrapper.RunAll(OnAnalogChange, arrayIndex);
        }
    }

    // Keeps what has arrived on the serial input until the module removes it.
    public class BufferInput : CrestronString
    {
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public BufferInput(uint number, int capacity, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, capacity, owner) {}

        // Host side: what the serial line delivers is appended, then the change handlers run.
        public void Receive(string text)
        {
            UpdateValue(this + text);
            InputChangeHandlerWrapper.RunAll(OnSerialChange, 1);
        }
    }

    public abstract class OutputSignal
    {
        ushort value;

        // Host side: raised with the new value when it changes.
        public event Action<ushort> Changed;

        public ushort Value
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                Changed?.Invoke(value);
            }
        }
    }

    public class DigitalOutput : OutputSignal
    {
        public DigitalOutput(uint number, SplusObject owner) {}
    }

    public class AnalogOutput : OutputSignal
    {
        public AnalogOutput(uint number, SplusObject owner) {}
    }

    public class StringOutput
    {
        public StringOutput(uint number, SplusObject owner) {}

        // Host side: raised with each string the module sends.
        public event Action<string> Sent;

        public void UpdateValue(string value) => Sent?.Invoke(value);
    }

    // A 1-based array of signals: element 1 is the first.
    public class InOutArray<T> : IEnumerable<T>
    {
        readonly T[] elements;

        public InOutArray(int count, SplusObject owner) { elements = new T[count]; }

        public T this[uint index]
        {
            get => elements[index - 1];
            set => elements[index - 1] = value;
        }

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)elements).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
