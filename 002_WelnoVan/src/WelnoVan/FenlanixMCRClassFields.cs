// The part of FenlanixMCRClass that holds the backing fields its RX4/TX4 event accessors name.
namespace WelnoVan
{
    public partial class FenlanixMCRClass
    {
        private System.EventHandler cn;
        private System.EventHandler co;
        private System.EventHandler cp;
        private System.EventHandler cq;
        private System.EventHandler cr;
        private System.EventHandler cs;
        private System.EventHandler ct;
        private System.EventHandler cu;
        private System.EventHandler cv;
        private System.EventHandler cw;
        private System.EventHandler cx;
        private System.EventHandler cy;
        private System.EventHandler cz;
        private System.EventHandler da;
        private System.EventHandler db;
        private System.EventHandler dc;
        private System.EventHandler dd;
    }
}
