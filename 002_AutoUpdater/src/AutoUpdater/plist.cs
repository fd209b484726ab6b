/*
 * Holds a maximum and a current integer, both starting at zero.
 */
using System.Windows.Forms;

namespace AutoUpdater
{
    public class plist
    {
        public int maxvalue = 0;
        public int currentvalue = 0;

        public plist()
        {
        }
    }
}
