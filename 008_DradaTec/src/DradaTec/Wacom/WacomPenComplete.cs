/*
 * Groups raw pen samples into strokes: each pen-down starts a new WacomPenSegment, and isPenDown
 * carries the pen state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using wgssSTU;

namespace DradaTec.Wacom
{
    public class WacomPenComplete
    {
        public WacomPenComplete()
        {
            segments = new List<WacomPenSegment>();
            isPenDown = false;
        }

        public List<WacomPenSegment> segments { get; set; }
        public bool isPenDown { get; set; }

        /// <summary>
        /// Example sw sequence 0,1,1,0,0: the first 0 is dropped because there is no segment yet, 1
        /// opens a segment, both 1s and the first lifting 0 are stored, and the last 0 is dropped.
        /// </summary>
        public  void AddPenPoint(wgssSTU.IPenData data)
        {
            bool wasPen = isPenDown;
            if (!isPenDown && data.sw == 1)
            {
                segments.Add(new WacomPenSegment());
            }

            isPenDown = (data.sw == 1) ? true : false;
            if (segments.Count < 1) return;
            if (!isPenDown && !wasPen) return;
            segments[segments.Count-1].penData.Add(data);
        }
    }
}
