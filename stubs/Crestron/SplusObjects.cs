// Stand-in for the control processor's Crestron.Logos.SplusObjects namespace: the SIMPL+ module base, its signals, and the host's side of them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    /// <summary>
    /// The context a handler runs in. Handlers run on the thread that set the input, so there is
    /// nothing to hold.
    /// </summary>
    public class SplusExecutionContext
    {
    }

    /// <summary>
    /// The base of a compiled SIMPL+ module. The host creates the module, calls
    /// LogosSplusInitialize, LogosSimplSharpInitialize, sets the parameters, then calls
    /// FunctionMain; it finds the signals under their declared names with Signals().
    /// </summary>
    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, SplusInput> m_ParameterList = new Dictionary<uint, SplusInput>();
        protected SplusStructureBase NVRAM;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
        }

        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();
        public abstract object FunctionMain(object obj);

        /// <summary>
        /// Each input, output and parameter under the name the module declares, NAME[i] for the
        /// members of an array.
        /// </summary>
        public Dictionary<string, object> Signals()
        {
            var signals = new Dictionary<string, object>();
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                object value = field.GetValue(this);
                if (value is SplusInput || value is SplusOutput) signals[field.Name] = value;
                else if (value is IEnumerable && !(value is string))
                {
                    int i = 0;
                    foreach (object item in (IEnumerable)value) signals[field.Name + "[" + ++i + "]"] = item;
                }
            }
            return signals;
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception e)
        {
            ErrorLog.Error("[{0}]Exception Error: {1}", GetType().Name, e.Message);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void Trace(string format, params object[] args)
        {
            Console.Error.Write(format, args);
        }

        /// <summary>
        /// The host calls FunctionMain only once initialisation is complete, so there is nothing
        /// left to wait for.
        /// </summary>
        protected void WaitForInitializationComplete()
        {
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public readonly SplusInput Signal;

        public SignalEventArgs(SplusInput signal)
        {
            Signal = signal;
        }
    }

    public class InputChangeHandlerWrapper
    {
        public readonly Func<object, object> Handler;

        /// <summary>
        /// The second argument is taken and not used: handlers always run on the host's thread.
        /// </summary>
        public InputChangeHandlerWrapper(Func<object, object> handler, bool option)
        {
            Handler = handler;
        }
    }

    /// <summary>
    /// An input or a parameter. The host sets its value as text with Set; inputs then run their
    /// handlers.
    /// </summary>
    public abstract class SplusInput
    {
        public readonly uint Join;
        public readonly uint ArrayBase;

        protected SplusInput(uint join, uint arrayBase)
        {
            Join = join;
            ArrayBase = arrayBase;
        }

        public abstract void Set(string sValue);

        protected void Run(List<InputChangeHandlerWrapper> handlers)
        {
            var args = new SignalEventArgs(this);
            foreach (InputChangeHandlerWrapper wrapper in handlers) wrapper.Handler(args);
        }
    }

    public class DigitalInput : SplusInput
    {
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();
        public ushort Value { get; private set; }

        public DigitalInput(uint join, SplusObject owner) : this(join, join, owner)
        {
        }

        public DigitalInput(uint join, uint arrayBase, SplusObject owner) : base(join, arrayBase)
        {
        }

        /// <summary>
        /// 0 to 1 runs the push handlers, 1 to 0 the release handlers; the same level again runs
        /// nothing.
        /// </summary>
        public override void Set(string sValue)
        {
            ushort nValue = (ushort)(ushort.Parse(sValue) == 0 ? 0 : 1);
            if (nValue == Value) return;
            Value = nValue;
            Run(nValue == 1 ? OnDigitalPush : OnDigitalRelease);
        }
    }

    public class AnalogInput : SplusInput
    {
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();
        public ushort UshortValue { get; private set; }
        public short ShortValue { get { return (short)UshortValue; } }

        public AnalogInput(uint join, SplusObject owner) : this(join, join, owner)
        {
        }

        public AnalogInput(uint join, uint arrayBase, SplusObject owner) : base(join, arrayBase)
        {
        }

        /// <summary>
        /// A negative number is kept as its 16-bit pattern, as a signed analog value is.
        /// </summary>
        public override void Set(string sValue)
        {
            UshortValue = (ushort)int.Parse(sValue);
            Run(OnAnalogChange);
        }
    }

    public class StringInput : SplusInput
    {
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();
        private readonly CrestronString value;

        public StringInput(uint join, int maxLength, SplusObject owner) : base(join, join)
        {
            value = new CrestronString(CrestronStringEncoding.eEncodingASCII, maxLength, owner);
        }

        public override void Set(string sValue)
        {
            value.UpdateValue(sValue);
            Run(OnSerialChange);
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public class UShortParameter : SplusInput
    {
        public ushort Value { get; private set; }

        public UShortParameter(uint id, SplusObject owner) : base(id, id)
        {
        }

        public override void Set(string sValue)
        {
            Value = ushort.Parse(sValue);
        }
    }

    public class StringParameter : SplusInput
    {
        private string value = "";

        public StringParameter(uint id, SplusObject owner) : base(id, id)
        {
        }

        public override void Set(string sValue)
        {
            value = sValue;
        }

        public override string ToString()
        {
            return value;
        }
    }

    /// <summary>
    /// An output. The host reads it with ToString and is told of each write through Written.
    /// </summary>
    public abstract class SplusOutput
    {
        public event EventHandler Written;

        protected void Write()
        {
            var handler = Written;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public class AnalogOutput : SplusOutput
    {
        private ushort nValue;

        public AnalogOutput(uint join, SplusObject owner)
        {
        }

        public virtual ushort Value
        {
            get { return nValue; }
            set { nValue = value; Write(); }
        }

        public override string ToString()
        {
            return nValue.ToString();
        }
    }

    /// <summary>
    /// A digital output holds 0 or 1; any value other than 0 is written as 1.
    /// </summary>
    public class DigitalOutput : AnalogOutput
    {
        public DigitalOutput(uint join, SplusObject owner) : base(join, owner)
        {
        }

        public override ushort Value
        {
            set { base.Value = (ushort)(value == 0 ? 0 : 1); }
        }
    }

    public class StringOutput : SplusOutput
    {
        private string sValue = "";

        public StringOutput(uint join, SplusObject owner)
        {
        }

        public void UpdateValue(string value)
        {
            sValue = value;
            Write();
        }

        public void UpdateValue(CrestronString value)
        {
            UpdateValue(value.ToString());
        }

        public override string ToString()
        {
            return sValue;
        }
    }

    /// <summary>
    /// A string of at most maxLength characters; a longer value is cut to that length.
    /// </summary>
    public class CrestronString
    {
        private readonly int maxLength;
        private string sValue = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        public void UpdateValue(string value)
        {
            sValue = value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        public override string ToString()
        {
            return sValue;
        }
    }

    /// <summary>
    /// Indexed from 1, as SIMPL+ arrays of signals are.
    /// </summary>
    public class InOutArray<T> : IEnumerable
    {
        private readonly T[] items;

        public InOutArray(int size, SplusObject owner)
        {
            items = new T[size];
        }

        public T this[uint index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>
    /// The base of a module's NVRAM structure. This stand-in keeps nothing across restarts.
    /// </summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner)
        {
        }

        public void PopulateCustomAttributeList(bool populate)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int nValue, bool bValue1, bool bValue2)
        {
        }
    }

    /// <summary>
    /// The module's socket settings, handed on to InitialParametersClass.
    /// </summary>
    public class SocketInfo
    {
        public bool ResolveHostName = true;

        public SocketInfo(int nValue, SplusObject owner)
        {
        }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName;
    }
}
