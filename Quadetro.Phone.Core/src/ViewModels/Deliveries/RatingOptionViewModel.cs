/*
 * Wraps one survey answer as a rating row. A row either offers a list of choices, shown through
 * Options and picked with SelectedOption, or is a check box toggled by ToggleIsCheckedCommand that
 * may also need a free-text Comment. IsComplete applies the rule that matches the kind of row.
 */
using System;
using System.Windows.Input;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class RatingOptionViewModel : MvxViewModel
    {
        /// <summary>
        /// Placeholder that heads the list on non-phone devices; choosing it counts as no
        /// selection.
        /// </summary>
        private const string DefaultOptionString = "Select";
        private readonly SurveyAnswer _ratingOption;
        private string _selectedOption;
        private bool _isChecked;
        private string _comment;

        public ICommand ToggleIsCheckedCommand => new MvxCommand(ToggleIsChecked);

        public RatingOptionViewModel(SurveyAnswer ratingOption)
        {
            _ratingOption = ratingOption;
        }

        public int Id => _ratingOption.Id;

        public string Message => _ratingOption.Name;

        /// <summary>
        /// Options resolves the device type on each call and returns null when the answer's options
        /// are null or an empty array, so an empty array makes this false.
        /// </summary>
        public bool HasOptions => Options != null;

        public string[] Options
        {
            get
            {
                if (_ratingOption.Options != null && _ratingOption.Options.Length > 0)
                {
                    // This is 0 on phones and 1 on other devices; on a tablet, options A and B
                    // become Select, A, B.
                    var dropDownItemCount = Mvx.IoCProvider.Resolve<IDeviceInfo>().DeviceType.Equals(DeviceType.Phone) ? 0 : 1;
                    if (dropDownItemCount == 1)
                    {  
                        var options = new string[_ratingOption.Options.Length + dropDownItemCount];
                        options[0] = DefaultOptionString;
                        _ratingOption.Options.CopyTo(options, dropDownItemCount);
                        return options;
                    }
                    else return _ratingOption.Options;
                }
                return null;
            }
        }

        public string SelectedOption
        {
            get { return _selectedOption; }
            set
            {
                // A real choice is also copied into Comment, while the placeholder is stored as
                // null so that IsComplete sees no choice.
                if (!DefaultOptionString.Equals(value))                
                {
                    Comment = value;
                    SetProperty(ref _selectedOption, value);
                    return;
                }

                SetProperty(ref _selectedOption, null);
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                SetProperty(ref _isChecked, value);
            }
        }

        public bool RequiresComment => _ratingOption.AdditionalComments;

        public string Comment
        {
            get { return _comment; }
            set
            {
                SetProperty(ref _comment, value);
            }
        }

        public bool IsComplete
        {
            get
            {
                if (HasOptions)
                {
                    return !string.IsNullOrWhiteSpace(SelectedOption) && !DefaultOptionString.Equals(SelectedOption);
                }

                if (RequiresComment)
                {
                    return IsChecked && !string.IsNullOrWhiteSpace(Comment);
                }

                return IsChecked;
            }
        }

        private void ToggleIsChecked()
        {
            // Rows with a choice list never become checked, so their completeness rests on
            // SelectedOption alone.
            if (!HasOptions)
            {
                IsChecked = !IsChecked;
            }
        }
    }
}
