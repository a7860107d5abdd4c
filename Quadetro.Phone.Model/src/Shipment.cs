/*
 * Describes one shipment in a task: waybill, product, origin, pieces, cash amount, dummy waybills
 * and label state.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model
{
    public class Shipment
    {
        public string Hawb { get; set; }
        public string ProductGroup { get; set; }
        public string ProductType { get; set; }
        public string OriginEntity { get; set; }
        public int Pieces { get; set; }
        public decimal CashAmount { get; set; }
        /// <summary>
        /// Both a list and a single dummy waybill are kept; neither is initialised, so DummyAWBs is
        /// null until assigned.
        /// </summary>
        public List<string> DummyAWBs { get; set; }
        public string DummyAWB { get; set; }
        public bool LabelPrinted { get; set; }
        public bool CustomerPrintedLabel { get; set; }
    }
}
