/*
 * Vehicle catalog entries. A Vehicle holds its own list of VehicleModel items, and VehicleType is
 * a separate id and name pair. All three override ToString to return Name, so text display shows
 * the name.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model.Onboarding
{
    public class Vehicle
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<VehicleModel> Models { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class VehicleModel
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class VehicleType
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
