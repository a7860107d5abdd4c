/*
 * Onboarding access token shape. DataMember names, not property names, fix the wire keys:
 * tokenExpiration fills ExpiresIn and expiredUtc fills ExpiresUtc. Renaming a property therefore
 * leaves the format unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace Quadetro.Phone.Model.Onboarding
{
    [DataContract]
    public sealed class OnboardingAccessToken
    {
        [DataMember(Name = "accessToken")]
        public string Token { get; set; }

        [DataMember(Name = "tokenExpiration")]
        public double ExpiresIn { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "issuedUtc")]
        public DateTimeOffset IssuedUtc { get; set; }

        [DataMember(Name = "expiredUtc")]
        public DateTimeOffset ExpiresUtc { get; set; }
    }
}
