/*
 * Keeps a live list of courier tasks matching a typed search term. Setting SearchTerm calls
 * UpdateSearchResults, which trims the term and asks GetItems to scan the task source from the
 * supplied function. It then reconciles SearchResults in place rather than replacing it: entries
 * whose task vanished are removed, surviving ones are updated, and new ones are appended. Matching
 * is by Model reference. The generic base builds each row through NewItem, and the concrete
 * subclass supplies a navigation service to the rows it creates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels
{
    public class SearchViewModel : SearchViewModel<SearchCourierTaskViewModel>
    {
        private readonly IMvxNavigationService _navigationService;

        public SearchViewModel(ITaskDataProvider taskDataProvider,
                               Func<ITaskDataProvider, IEnumerable<CourierTask>> getTasksSourceFunc, IMvxNavigationService navigationService) : base(taskDataProvider, getTasksSourceFunc)
        {
            _navigationService = navigationService;
        }

        protected override SearchCourierTaskViewModel NewItem(ITaskDataProvider provider, CourierTask task, string searchTerm, string matchingTerm, string secondLine, string thirdLine)
        {
            return new SearchCourierTaskViewModel(provider, task, searchTerm, matchingTerm, secondLine, thirdLine, _navigationService);
        }
    }

    public abstract class SearchViewModel<T> : MvxViewModel
        where T : SearchCourierTaskViewModel
    {
        /// <summary>
        /// Called again on every search, so each change of term re-reads the current task source.
        /// </summary>
        private readonly Func<ITaskDataProvider, IEnumerable<CourierTask>> _getTasksSourceFunc;
        private readonly ITaskDataProvider _taskDataProvider;
        private string _searchTerm;
        protected abstract T NewItem(ITaskDataProvider provider, CourierTask task, string searchTerm, string matchingTerm, string secondLine, string thirdLine);

        public ObservableCollection<T> SearchResults { get; private set; } = new ObservableCollection<T>();

        public SearchViewModel(ITaskDataProvider taskDataProvider, Func<ITaskDataProvider, IEnumerable<CourierTask>> getTasksSourceFunc)
        {
            _taskDataProvider = taskDataProvider;
            _getTasksSourceFunc = getTasksSourceFunc;
        }
        
        public bool HasSearchTerm => !string.IsNullOrWhiteSpace(SearchTerm);

        public bool HasNoResults => HasSearchTerm && SearchResults.Count == 0;

        public string SearchTerm
        {
            get => _searchTerm;
            set
            {
                _searchTerm = value;
                RaisePropertyChanged(() => SearchTerm);
                RaisePropertyChanged(() => HasSearchTerm);
                // Raised here and again after the update. The earlier notification still sees the
                // old results, and only the second reflects the new count.
                RaisePropertyChanged(() => HasNoResults);
                UpdateSearchResults();
                RaisePropertyChanged(() => HasNoResults);
            }
        }

        private void UpdateSearchResults()
        {
            // A null, empty or whitespace-only term yields an empty array, so the removal loop
            // below empties SearchResults.
            var searchTerm = SearchTerm?.Trim();
            // GetItems is an iterator, so items is lazy. Each loop below re-enumerates it and
            // builds fresh T instances, and the rows added in the last loop come from that loop's
            // own pass.
            var items = !string.IsNullOrWhiteSpace(searchTerm)
                ? GetItems(searchTerm, _getTasksSourceFunc(_taskDataProvider))
                : new T[0];

            // Check for any search results that are no longer in the search results.
            // This will remove all the search results that weren't in the updated list.
            foreach (var searchResult in SearchResults.Where(s => items.All(i => i.Model != s.Model)).ToList())
            {
                SearchResults.Remove(searchResult);
            }

            // This will update all the existing search results.
            foreach (var item in items.Where(sr => SearchResults.Any(i => i.Model == sr.Model)).ToList())
            {
                // The First call cannot fail, because the loop only visits items already present.
                // The existing row object is kept and updated in place, and the freshly built item
                // only supplies its values.
                SearchResults.First(i => i.Model == item.Model).Update(searchTerm,
                    item.MatchingTerm, item.SecondLine, item.ThirdLine);
            }

            // This will add all the new search results.
            foreach (var item in items.Where(item => SearchResults.All(r => r.Model != item.Model)).ToList())
            {
                SearchResults.Add(item);
            }
        }

        /// <summary>
        /// Checks the branches in order, and the first match wins, so each task yields at most one
        /// row. For example, a delivery whose Hawb and Customer both contain the term is shown with
        /// its Hawb as the matching term, not the customer.
        /// </summary>
        private IEnumerable<T> GetItems(string searchTerm, IEnumerable<CourierTask> items)
        {
            foreach (var item in items.ToList())
            {
                if (item.Type == CourierTaskType.Collection &&
                    !string.IsNullOrEmpty(item.CollectionDetails?.CollectionReference) &&
                    item.CollectionDetails.CollectionReference.Contains(searchTerm, StringComparison.OrdinalIgnoreCase))
                {
                    yield return NewItem(_taskDataProvider, item, searchTerm, item.CollectionDetails.CollectionReference, item.Customer, item.Address);
                }
                else if (item.Type == CourierTaskType.Delivery && item.DeliveryDetails != null && item.DeliveryDetails.Hawb.Contains(searchTerm, StringComparison.OrdinalIgnoreCase))
                {
                    yield return NewItem(_taskDataProvider, item, searchTerm, item.DeliveryDetails.Hawb, item.Customer, item.Address);
                } else if (item.Shipments != null && item.Shipments.Any(s => ExtensionMethods.Contains(s.Hawb, searchTerm, StringComparison.OrdinalIgnoreCase)))
                {
                    // Shows the first shipment whose Hawb contains the term, ignoring case.
                    yield return NewItem(_taskDataProvider, item, searchTerm,
                        item.Shipments.First(s => s.Hawb.Contains(searchTerm, StringComparison.OrdinalIgnoreCase))
                            .Hawb,
                        item.Customer, item.Address);
                }
                else if (!string.IsNullOrEmpty(item.Customer) &&
                         item.Customer.Contains(searchTerm, StringComparison.OrdinalIgnoreCase))
                {
                    // Customer matches become the matching term, and an identifier fills the
                    // second line instead. It is the collection reference if CollectionDetails
                    // exists, else the delivery Hawb, else the first shipment's Hawb, and
                    // otherwise stays empty.
                    string bulkId = string.Empty;
                    if (item.CollectionDetails != null)
                    {
                        bulkId = item.CollectionDetails.CollectionReference;
                    } else if (item.DeliveryDetails != null)
                    {
                        bulkId = item.DeliveryDetails.Hawb;
                    } else if (item.Shipments != null && item.Shipments.Length > 0)
                    {
                        bulkId = item.Shipments[0].Hawb;
                    }
                    yield return NewItem(_taskDataProvider, item, searchTerm, item.Customer, bulkId, item.Address);
                }
            }
        }
    }
}
