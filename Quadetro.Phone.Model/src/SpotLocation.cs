/*
 * Plain data holders: a trip with its courier, branch, company, status and dispatch location, and
 * a list of the shipments on that trip, each with its status, piece count, delivery attempts and
 * last Pipc details.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model
{
    public class SpotLocation
    {
        public long TripId { get; set; }
        public long CourierId { get; set; }
        public string CourierName { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public long DispatchedLocationId { get; set; }
        public long StatusId { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Coordinates are nullable, so a location may have no position and readers must check
        /// HasValue.
        /// </summary>
        public double? DispatchedLocationLatitude { get; set; }
        public double? DispatchedLocationLongitude { get; set; }
        public string DispatchedLocationName { get; set; }
        /// <summary>
        /// Not initialized here, so it stays null until assigned.
        /// </summary>
        public List<SpotRecycleTripShipment> SpotRecycleTripShipment { get; set; }
    }

    public class SpotRecycleTripShipment
    {
        public int ShipmentId { get; set; }
        /// <summary>
        /// Typed int here, while SpotLocation.TripId is long.
        /// </summary>
        public int TripId { get; set; }
        public string ShipmentNumber { get; set; }
        public int StatusId { get; set; }
        public string RunsheetReference { get; set; }
        public int OfdPcs { get; set; }
        public int AttemptedDeliveryCount { get; set; }
        public string LastPipc { get; set; }
        public int LastPipcSource { get; set; }
        public string LastPipcUser { get; set; }
    }
}
