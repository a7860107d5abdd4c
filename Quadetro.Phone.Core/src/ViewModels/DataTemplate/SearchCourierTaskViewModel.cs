/*
 * Builds a search result row on top of CourierTaskViewModel that splits the matched text into the
 * part before the search term, the term itself, and the rest, so a view can highlight the match.
 * SecondLine and ThirdLine carry extra display text for the row. The constructor and Update run
 * the same steps, so an existing row can be refreshed in place when the search changes. Each
 * display setter raises its own change notification.
 */
using System;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.ViewModels.DataTemplate;
using System.Timers;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.DataTemplate
{
    /// <summary>
    /// A search result row that splits MatchingTerm around the search term so the view can
    /// highlight the match.
    /// </summary>
    public class SearchCourierTaskViewModel : CourierTaskViewModel
    {
        /// <summary>
        /// Ordinal comparison that ignores case, so "xyz" finds "XYZ" inside the matched text.
        /// </summary>
        public const StringComparison SearchStringComparison = StringComparison.OrdinalIgnoreCase;

        private string _searchText, _searchTextRemainder, _searchTextStart;
        private string _thirdLine;
        private string _secondLine;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Null is passed as the base constructor's last argument.
        /// </summary>
        public SearchCourierTaskViewModel(ITaskDataProvider taskDataProvider, CourierTask courierTask, string searchTerm, string matchingTerm, string secondLine, string thirdLine, IMvxNavigationService navigationService)
            : base (taskDataProvider, navigationService, courierTask, null)
        {
            MatchingTerm = matchingTerm;
            UpdateSearch(searchTerm, matchingTerm);
            SecondLine = secondLine;
            ThirdLine = thirdLine;
        }

        public void Update(string searchTerm, string matchingTerm, string secondLine, string thirdLine)
        {
            MatchingTerm = matchingTerm;
            // As in the constructor, matchingTerm must still contain searchTerm, otherwise
            // UpdateSearch throws.
            UpdateSearch(searchTerm, matchingTerm);
            SecondLine = secondLine;
            ThirdLine = thirdLine;
        }

        /// <summary>
        /// Requires matchingTerm to contain searchTerm, ignoring case; otherwise IndexOf returns -1
        /// and Substring throws. Example: "abcXYZd" with "xyz" gives "abc", "xyz", "d".
        /// </summary>
        private void UpdateSearch(string searchTerm, string matchingTerm)
        {
            SearchTextStart = matchingTerm.Substring(0, matchingTerm.IndexOf(searchTerm, SearchStringComparison));
            // The typed term is shown, not the matched slice, so highlighted text takes the user's
            // casing.
            SearchText = searchTerm;
            // The remainder starts after the start slice plus the term length. Example: "abcXYZd"
            // gives a start of "abc" (3 characters) plus "xyz" (3 characters), so it begins at
            // index 6 and yields "d".
            SearchTextRemainder = matchingTerm.Substring(SearchTextStart.Length + SearchText.Length);
        }

        public string SearchTextStart 
        {
            get { return _searchTextStart; }
            set { _searchTextStart = value; RaisePropertyChanged("SearchTextStart"); }
        }

        public string SearchTextRemainder
        {
            get { return _searchTextRemainder; }
            set { _searchTextRemainder = value; RaisePropertyChanged("SearchTextRemainder"); }
        }

        public string SearchText
        { 
            get { return _searchText; }
            set { _searchText = value; RaisePropertyChanged("SearchText"); }
        }

        public string SecondLine
        {
            get { return _secondLine; }
            set { _secondLine = value; RaisePropertyChanged("SecondLine"); }
        }

        public string ThirdLine
        {
            get { return _thirdLine; }
            set { _thirdLine = value; RaisePropertyChanged("ThirdLine"); }
        }

        /// <summary>
        /// A plain auto-property, so setting it raises no change notification, unlike the display
        /// properties above.
        /// </summary>
        public string MatchingTerm { get; set; }
    }
}
