/*
 * Country option whose DataMember names map camelCase wire keys such as countryCode onto the
 * properties. ToString returns Name, so text display shows the country name.
 */
using System.Runtime.Serialization;

namespace Quadetro.Phone.Model.Onboarding
{
    [DataContract]
    public class Country
    {
        [DataMember(Name = "country")]
        public string Name { get; set; }

        [DataMember(Name = "countryCode")]
        public string Code { get; set; }

        [DataMember(Name = "requiredPostCode")]
        public bool PostCodeRequired { get; set; }

        [DataMember(Name = "internationalCallingPrefix")]
        public string InternationalCallingPrefix { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
