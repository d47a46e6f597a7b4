// The part of FenlanixMCRClass that holds the backing fields its RX4/TX4 event accessors name.
namespace WelnoVan
{
    public partial class FenlanixMCRClass
    {
        /// <summary>
        /// Each of these fields starts null while no handler is attached, so code that raises one
        /// must first copy it to a local and check for null, as Publisher.Publish does with Event.
        /// </summary>
        private System.EventHandler customSocketRX4RFSignal;
        private System.EventHandler customSocketRX4Pairing;
        private System.EventHandler customSocketRX4MuteMode;
        private System.EventHandler customSocketRX4MuteState;
        private System.EventHandler customSocketRX4LowCut;
        private System.EventHandler customSocketRX4LED;
        private System.EventHandler customSocketRX4EquPreset;
        private System.EventHandler customSocketRX4EQLevels;
        private System.EventHandler customSocketRX4Visual;
        private System.EventHandler customSocketRX4Warnings;
        private System.EventHandler customSocketRX4OutLevelDb;
        /// <summary>
        /// Like the RX4 fields, these TX4 fields are plain System.EventHandler, so a raise passes
        /// only a sender and EventArgs.
        /// </summary>
        private System.EventHandler customSocketTX4Active;
        private System.EventHandler customSocketTX4DeviceType;
        private System.EventHandler customSocketTX4BatGauge;
        private System.EventHandler customSocketTX4BatLifetime;
        private System.EventHandler customSocketTX4BatBars;
        private System.EventHandler customSocketTX4AGC;
    }
}
