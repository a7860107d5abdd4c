using System;
using System.Linq;
using MvvmCross.ViewModels;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// One KYC answer. Each change of the value is reported to the owner, which re-checks whether
    /// the delivery can complete.
    /// </summary>
    public class KycFieldViewModel : MvxViewModel
    {
        private readonly KnowYourCustomerField _field;
        private readonly Action _valueChanged;
        private string _value;

        public KycFieldViewModel(KnowYourCustomerField field, string value, Action valueChanged)
        {
            _field = field;
            _value = value;
            _valueChanged = valueChanged;
        }

        public string Name => _field.FieldName;

        public string Value
        {
            get { return _value; }
            set
            {
                SetProperty(ref _value, value);
                RaisePropertyChanged(() => IsValidEntry);
                _valueChanged?.Invoke();
            }
        }

        /// <summary>
        /// A value must be filled in; a date field must hold a date, and a drop-down field one of
        /// its listed values when it lists any.
        /// </summary>
        public bool IsValidEntry
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_value))
                {
                    return false;
                }
                switch (_field.FieldType)
                {
                    case KnowYourCustomerField.KnowYourCustomerFieldType.DateTime:
                        return DateTime.TryParse(_value, out _);
                    case KnowYourCustomerField.KnowYourCustomerFieldType.Dropdown:
                        var values = _field.KycDetailsPredefinedValues;
                        return values == null || values.Length == 0 || values.Any(v => string.Equals(v.Value, _value.Trim(), StringComparison.OrdinalIgnoreCase));
                    default:
                        return true;
                }
            }
        }
    }
}
