/*
 * Holds a numeric Type and a Waybill string as a plain settable parameter object.
 */
using System;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class CreateRunsheetParams
    {
        public int Type { get; set; }
        public string Waybill { get; set; }
    }
}
