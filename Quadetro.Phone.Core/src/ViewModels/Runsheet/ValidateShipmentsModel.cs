/*
 * Holds one group of shipments that share a phone number, with a scanned flag that sets the
 * group's display color and a comma-joined waybill string for display.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class ValidateShipmentsModel : MvxViewModel
    {
        private const uint ColorRedArgb = 0xffff0000;
        private const uint ColorGreenArgb = 0xff008000;

        private bool _isScanned;

        public string Name { get; set; }
        public string Phone { get; set; }
        public int ShipmentCount { get; set; }
        public List<string> RelatedWaybills { get; set; }

        public bool IsScanned
        {
            get => _isScanned;
            // The setter raises a change only for GroupColor, not for IsScanned itself.
            set
            {
                _isScanned = value;
                RaisePropertyChanged(() => GroupColor);
            }
        }

        public string RelatedWaybillAsString
        {
            get
            {
                var wayBills = "";
                // For example, ["a1","b2"] gives "a1 , b2", and an empty list gives "".
                foreach (var i in RelatedWaybills)
                {
                    if (i == RelatedWaybills.Last())
                    {
                        wayBills = wayBills + i;
                    }
                    else
                        wayBills = wayBills + i + " , ";
                }

                return wayBills;
            }
        }
        

        public Color GroupColor
        {
            get
            {
                // The uint constants are above int.MaxValue, so they are cast unchecked to the
                // signed ARGB value that Color.FromArgb takes.
                if (IsScanned)

                    return Color.FromArgb(unchecked((int) ColorGreenArgb));
                else
                
                return Color.FromArgb(unchecked((int)ColorRedArgb));
            }
        }
    }
}
