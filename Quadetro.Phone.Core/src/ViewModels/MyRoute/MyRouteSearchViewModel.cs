/*
 * Filters a list of task view models by a typed search term and keeps one observable result
 * collection in step with it, removing and adding entries in place rather than replacing the
 * collection. The owner hands in the candidate tasks through SetTasks, and each assignment to
 * SearchTerm reruns the filter. A task matches when the trimmed term appears, ignoring case, in a
 * pickup's collection reference, a delivery's HAWB, any shipment HAWB or the customer name.
 * GetItems yields each task at most once.
 */
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    public class MyRouteSearchViewModel : MvxViewModel
    {
        private readonly ITaskDataProvider _taskDataProvider;
        /// <summary>
        /// Null until SetTasks is called; while it is null, UpdateSearchResults returns without
        /// touching SearchResults.
        /// </summary>
        private List<SelectableTaskViewModel> _tasks;
        private bool _isSearching;
        private string _searchTerm;
        /// <summary>
        /// Bound by the view, so this one instance is edited in place; entries are matched to
        /// candidates by their Model.
        /// </summary>
        public ObservableCollection<SelectableTaskViewModel> SearchResults { get; private set; }
            = new ObservableCollection<SelectableTaskViewModel>();


        public MyRouteSearchViewModel(ITaskDataProvider taskDataProvider)
        {
            _taskDataProvider = taskDataProvider;
        }

        public bool IsSearching
        {
            get { return _isSearching; }
            set { SetProperty(ref _isSearching, value); }
        }

        public string SearchTerm
        {
            get { return _searchTerm; }
            // Every assignment re-filters, even if the value is unchanged; trimming happens in
            // UpdateSearchResults, not here.
            set
            {
                _searchTerm = value;
                UpdateSearchResults();
            }
        }

        public void SetTasks(IEnumerable<SelectableTaskViewModel> tasks)
        {
            // Takes a list snapshot of the sequence but does not refresh SearchResults; the new
            // list is used on the next SearchTerm change.
            _tasks = tasks.ToList();
        }

        private void UpdateSearchResults()
        {
            if (_tasks == null)
                return;
            // A null or whitespace-only term gives an empty match set, which empties SearchResults
            // through the removal loop below.
            var searchTerm = _searchTerm?.Trim();
            // items stays a lazy iterator, so each enumeration in the loops below reruns GetItems,
            // including its SearchIndex and SearchTerm assignments.
            IEnumerable<SelectableTaskViewModel> items = string.IsNullOrWhiteSpace(searchTerm)
                ? new SelectableTaskViewModel[0]
                : GetItems(searchTerm);

            // ToList snapshots the entries to drop, because removing from the collection while
            // enumerating it would throw.
            foreach (var s in SearchResults.Where(s => items.All(i => i.Model != s.Model)).ToList())
            {
                SearchResults.Remove(s);
            }
            // Entries that stay already had their SearchTerm set to the new term by GetItems, so
            // they are told to refresh their highlight.
            foreach (var item in SearchResults)
            {
                item.UpdateSearchHighlight();
            }
            // New matches are appended at the end, so kept entries keep their earlier positions
            // rather than being re-sorted.
            foreach (var item in items.Where(item => SearchResults.All(r => r.Model != item.Model)))
            {
                SearchResults.Add(item);
            }
        }

        private IEnumerable<SelectableTaskViewModel> GetItems(string searchTerm)
        {
            // The index counts every task, not only matches: the third task gets SearchIndex 2
            // whether or not it matches.
            var index = 0;
            foreach (var t in _tasks)
            {
                t.SearchIndex = index++;

                t.SearchTerm = searchTerm;

                // The checks run in a fixed order, and each match hits continue, so a task is
                // yielded once even if several fields contain the term.
                if (t.Model.Type == CourierTaskType.Pickup)
                {
                    if (!string.IsNullOrEmpty(t.Model.CollectionDetails?.CollectionReference) &&
                        t.Model.CollectionDetails.CollectionReference.Contains(searchTerm,
                            StringComparison.OrdinalIgnoreCase))
                    {
                        yield return t;
                        continue;
                    }
                }
                if (t.Model.Type == CourierTaskType.Delivery)
                {
                    if (t.Model.DeliveryDetails != null && t.Model.DeliveryDetails.Hawb.Contains(searchTerm,
                            StringComparison.OrdinalIgnoreCase))
                    {
                        yield return t;
                        continue;
                    }
                }
                if (t.Model.Shipments != null)
                {
                    if (t.Model.Shipments.Any(s => s.Hawb.Contains(searchTerm, StringComparison.OrdinalIgnoreCase)))
                    {
                        yield return t;
                        continue;
                    }
                }
                // The customer name is checked last, for any task type.
                if (!string.IsNullOrEmpty(t.Customer) &&
                    t.Customer.Contains(searchTerm, StringComparison.OrdinalIgnoreCase))
                {
                    yield return t;
                }
            }
        }
    }
}
