/*
 * Builds one KycFieldViewModel for each field that the first task's DeliveryDetails asks for. Each
 * field is prefilled from that task's stored values matched by field name, and all fields share
 * the same valueChanged callback.
 */
using System;
using System.Linq;
using MvvmCross.ViewModels;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// The KYC answers shared by tasks that ask for the same fields. Values already stored on the
    /// first task are shown again.
    /// </summary>
    public class KycListViewModel : MvxViewModel
    {
        private readonly CourierTask[] _courierTasks;
        private KycFieldViewModel[] _kycFields;

        public KycListViewModel(CourierTask courierTask, Action valueChanged)
            : this(new[] { courierTask }, valueChanged)
        {
        }

        public KycListViewModel(CourierTask[] courierTasks, Action valueChanged)
        {
            _courierTasks = courierTasks;
            // First() throws on an empty array, and the first task's DeliveryDetails and
            // KycDetails are dereferenced without a null check.
            var details = courierTasks.First().DeliveryDetails;
            // With no stored value of that name, or no KYCDetailsValues at all, the field starts
            // as null.
            KycFields = details.KycDetails
                .Select(f => new KycFieldViewModel(f, details.KYCDetailsValues?.FirstOrDefault(v => v.PropertyName == f.FieldName)?.PropertyValue, valueChanged))
                .ToArray();
        }

        public KycFieldViewModel[] KycFields
        {
            get { return _kycFields; }
            set { SetProperty(ref _kycFields, value); }
        }

        public bool Contains(string hawb)
        {
            // Compares against every task's waybill. Contains(null) is true when any task has no
            // details or a null Hawb, because DeliveryDetails?.Hawb then gives null.
            return _courierTasks.Any(t => t.DeliveryDetails?.Hawb == hawb);
        }
    }
}
