/*
 * Reply that carries a run sheet reference, read from the runSheetReference key.
 */
using System.Runtime.Serialization;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    [DataContract]
    public class SuccessfulRunsheet
    {
        [DataMember(Name = "runSheetReference")]
        public string Reference { get; set; }
        
    }
}
