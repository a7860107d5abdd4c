/*
 * Bundles the vehicle and vehicle-type lists with the RequiredDocuments flags in one object.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model.Onboarding
{
    public class Settings
    {
        public List<Vehicle> Vehicles { get; set; }
        public List<VehicleType> VehicleTypes { get; set; }
        public RequiredDocuments RequiredDocuments { get; set; }
    }
}
