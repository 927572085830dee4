/*
 * Holds the ordered raw pen samples of one stroke, from pen-down through the first pen-up sample.
 */
using System.Collections.Generic;

namespace DradaTec.Wacom
{
    public class WacomPenSegment
    {
        public WacomPenSegment()
        {
            penData = new List<wgssSTU.IPenData>();
        }

        public List<wgssSTU.IPenData> penData { get; set; }
    }
}
