/*
 * Describes a runsheet: reference, route, creator, print server, branch and its shipment lines.
 */
using System;
using System.Collections.Generic;

namespace Quadetro.Phone.Model
{
   public class Runsheet
    {
        /// <summary>
        /// Starts Shipments as an empty list so items can be added at once; the public setter can
        /// still replace it, including with null.
        /// </summary>
        public Runsheet()
        {
            Shipments = new List<RunsheetItem>();
        }

        public string Reference { get; set; }
        public string Comment { get; set; }
        public List<RunsheetItem> Shipments { get; set; }
        public DateTime ActionDate { get; set; }
        public int EntityId { get; set; }
        public string RouteCode { get; set; }
        public string CreatedBy { get; set; }
        public int TypeId { get; set; }
        public string PrintServer { get; set; }

        public int BranchId { get; set; }
    }
}
