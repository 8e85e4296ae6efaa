using System.Drawing;

namespace NFCRadioManager.Properties
{
    internal class Resources
    {
        // The tray icon, embedded as Properties\proximity.ico
        internal static Icon proximity
        {
            // Each read builds a new Icon, which the caller should dispose.
            get { return new Icon(typeof(Resources), "proximity.ico"); }
        }
    }
}
