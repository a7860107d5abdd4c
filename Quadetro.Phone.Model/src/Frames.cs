/*
 * Lists the time frames for one day, with a flag for whether that day is allowed.
 */
using System;
using System.Collections.Generic;

namespace Quadetro.Phone.Model
{
    public class Frames
    {
        public DateTime Day { get; set; }
        public bool DayIsAlowed { get; set; }
        public List<Timeline> TimeFrames { get; set; }
    }
}
