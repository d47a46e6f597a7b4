namespace WelnoVan
{
    public partial class FenlanixMCRClass
    {
        /// <summary>
        /// Custom Socket RX4 RF Signal event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4RFSignal
        {
            // Adds the handler to the private delegate field customSocketRX4RFSignal rather than
            // letting the compiler generate the field, so every add and remove in this class is
            // written out by hand and must name the matching field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4RFSignal += value; }
            // MethodImplOptions.Synchronized locks on this instance, so add and remove on every
            // event of one object are serialized against each other; any other code that locks on
            // this object shares that same lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4RFSignal -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 Pairing event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4Pairing
        {
            // The synchronized accessor matters because "+=" on a delegate reads the field,
            // combines and writes back; without the lock two threads subscribing at once could
            // lose one handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4Pairing += value; }
            // Removing a handler that was never added leaves the list unchanged, and removing the
            // last one sets customSocketRX4Pairing to null, so code that raises this event must
            // check for null first.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4Pairing -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 Mute Mode event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4MuteMode
        {
            // Each event keeps its own field; subscribing to mute mode never affects the mute
            // state list held in customSocketRX4MuteState.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4MuteMode += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4MuteMode -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 Mute State event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4MuteState
        {
            // Delegates are immutable, so a copy of customSocketRX4MuteState taken before raising
            // the event keeps working even if a handler is removed at the same moment.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4MuteState += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4MuteState -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 Low Cut event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4LowCut
        {
            // Adding the same handler twice puts it in the list twice, and it is then called twice
            // per raise; one remove drops only the last occurrence.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4LowCut += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4LowCut -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 LED event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4LED
        {
            // The lock covers only the add itself; raising the event is not synchronized here, so
            // a handler added just before a raise may or may not be called on it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4LED += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4LED -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 Equalizer Preset event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4EquPreset
        {
            // Events for receiver channel 4 use the fields customSocketRX4RFSignal through
            // customSocketRX4OutLevelDb, in the order they are declared.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4EquPreset += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4EquPreset -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 EQ Levels event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4EQLevels
        {
            // Adding null is allowed and leaves the handler list as it was.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4EQLevels += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4EQLevels -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 Visual event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4Visual
        {
            // The same pattern is used for every event, so a new event needs its own field plus a
            // synchronized add and remove that pair with it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4Visual += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4Visual -= value; }
        }

        /// <summary>
        /// Custom Socket RX 4 Warnings event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4Warnings
        {
            // Subscribers for warnings are kept apart from those for the output level, which live
            // in customSocketRX4OutLevelDb.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4Warnings += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4Warnings -= value; }
        }

        /// <summary>
        /// Custom Socket RX4 Output Level in dB event handler.
        /// </summary>
        public event System.EventHandler CustomSocketRX4OutLevelDb
        {
            // Output level in dB is the last receiver event; the fields after this one belong to
            // the transmitter.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketRX4OutLevelDb += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketRX4OutLevelDb -= value; }
        }

        /// <summary>
        /// Custom Socket TX4 Active event handler.
        /// </summary>
        public event System.EventHandler CustomSocketTX4Active
        {
            // Events for the transmitter use the fields customSocketTX4Active through customSocketTX4AGC.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketTX4Active += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketTX4Active -= value; }
        }

        /// <summary>
        /// Custom Socket TX4 Device Type event handler.
        /// </summary>
        public event System.EventHandler CustomSocketTX4DeviceType
        {
            // Swapping a field name between two events would send subscribers to the wrong
            // notification without any compile error, because every field has the same type.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketTX4DeviceType += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketTX4DeviceType -= value; }
        }

        /// <summary>
        /// Custom Socket TX4 Battery Gauge event handler.
        /// </summary>
        public event System.EventHandler CustomSocketTX4BatGauge
        {
            // The battery gauge, lifetime and bars events each keep their own field, so each must
            // be subscribed to separately.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketTX4BatGauge += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketTX4BatGauge -= value; }
        }

        /// <summary>
        /// Custom Socket TX4 Battery Lifetime event handler.
        /// </summary>
        public event System.EventHandler CustomSocketTX4BatLifetime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketTX4BatLifetime += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketTX4BatLifetime -= value; }
        }

        /// <summary>
        /// Custom Socket TX4 Battery Bars event handler.
        /// </summary>
        public event System.EventHandler CustomSocketTX4BatBars
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketTX4BatBars += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketTX4BatBars -= value; }
        }

        /// <summary>
        /// Custom Socket TX4 AGC event handler.
        /// </summary>
        public event System.EventHandler CustomSocketTX4AGC
        {
            // The automatic gain event uses customSocketTX4AGC, the last field in the sequence.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { customSocketTX4AGC += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { customSocketTX4AGC -= value; }
        }
    }
}
