/*
 * Bundles a courier's last status, extra key/value data, and the upcoming tasks, each given by
 * type and external id.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model
{
    public sealed class CourierStatus
	{
        public string LastStatus { get; set; }
        public KeyValuePair<string,string>[] AdditionalData { get; set; }  
        public NextTask[] NextTasks { get; set; }
    }
}
