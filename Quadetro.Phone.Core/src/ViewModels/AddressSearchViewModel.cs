/*
 * Runs a debounced address search as the user types and turns the results into items ready for
 * highlighting. Each AddressText change cancels the pending delay and starts a new 500 ms one
 * through the shared token source. Only a delay that finishes uncancelled calls
 * LoadAddressResults, which checks that same source to drop results overtaken by newer typing.
 * Choosing a result raises AddressSelected with the underlying item, then clears the text and the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.AddressSearch;
using MvvmCross.ViewModels;
using System.Windows.Input;
using MvvmCross.Commands;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;

namespace Quadetro.Phone.Core.ViewModels
{
    public class AddressSearchViewModel : MvxViewModel
    {
        private readonly IAddressSearchEngineManager _addressSearchEngineManager;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;

        public AddressSearchViewModel(IAddressSearchEngineManager addressSearchEngineManager,
            IMessageBoxService messageBoxService, ITranslationService translationService)
        {
            _addressSearchEngineManager = addressSearchEngineManager;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
        }

        public event Action<AddressSearchItem> AddressSelected;

        private CancellationTokenSource _previousSearchtimerCancellationTokenSource;
        private string _addressText;

        public ICommand SearchResultSelectedCommand => new MvxCommand<AddressSearchItemViewModel>(SearchResultSelected);

        public string AddressText
        {
            get
            {
                return _addressText;
            }
            set
            {
                _addressText = value;
                ResetSearchTimer();
            }
        }

        public IEnumerable<AddressSearchItemViewModel> SearchResult { get; private set; }

        public AddressSearchItemViewModel SelectedSearchResult
        {
            get
            {
                return null;
            }
            set
            {
                // Reading null every time lets the same row be chosen again. Clearing AddressText
                // restarts the timer, so 500 ms later LoadAddressResults sees empty text and sets
                // SearchResult to null once more.
                AddressText = string.Empty;
                AddressSelected?.Invoke(value.Model);

                SearchResult = null;
                RaisePropertyChanged(() => SearchResult);
            }
        }

        private void ResetSearchTimer()
        {
            // Cancelling the old source stops its pending delay. With a keystroke every 200 ms, no
            // search runs until 500 ms after the last keystroke.
            _previousSearchtimerCancellationTokenSource?.Cancel();
            _previousSearchtimerCancellationTokenSource = new CancellationTokenSource();

            // The continuation is skipped for cancelled or faulted delays and runs on the thread
            // pool, so LoadAddressResults starts off the UI thread.
            Task.Delay(TimeSpan.FromMilliseconds(500), _previousSearchtimerCancellationTokenSource.Token)
                .ContinueWith(
                    t =>
                    {
                        LoadAddressResults();

                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.NotOnCanceled
                    | TaskContinuationOptions.NotOnFaulted,
                    TaskScheduler.Default);
        }

        private async void LoadAddressResults()
        {
            try
            {
                IEnumerable<AddressSearchItem> searchResults = null;
                // The token is captured before the await. If a newer keystroke replaces and
                // cancels this source in the meantime, the stale results are discarded.
                var cancellationToken = _previousSearchtimerCancellationTokenSource.Token;

                if (!string.IsNullOrEmpty(AddressText))
                {
                    searchResults = await _addressSearchEngineManager.DefaultSearchEngine.SearchAsync(AddressText);

                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                }

                // Empty text leaves searchResults null, which clears the result list.
                SearchResult = searchResults?.Select(s => new AddressSearchItemViewModel(s, AddressText));
                RaisePropertyChanged(() => SearchResult);
            }
            catch (Exception e)
            {
                // Errors are shown through the main-thread dispatcher because this method runs on
                // a background thread.
                Mvx.IoCProvider.Resolve<MvvmCross.Base.IMvxMainThreadAsyncDispatcher>()
                    .ExecuteOnMainThreadAsync(async () =>
                    {
                        _messageBoxService.ShowError(_translationService.Format("AddressSearch_ErrorTitle"), _translationService.Format("AddressSearch_ErrorMessage"), e);
                    });
            }
        }

        public void SearchResultSelected(AddressSearchItemViewModel viewModel)
        {
            SelectedSearchResult = viewModel;
        }
    }

    public class AddressSearchItemViewModel
    {
        public AddressSearchItem Model { get; }

        public string MatchStart { get; set; }

        public string Match { get; set; }

        public string MatchEnd { get; set; }

        public string FullAddress { get; set; }

        public AddressSearchItemViewModel(AddressSearchItem model, string addressText)
        {
            Model = model;

            FullAddress = model.Address;

            // Splits the address around the first case-insensitive match of the typed text. For
            // address "12 Mill Road" and text "mill", MatchStart is "12 ", Match is "Mill" in the
            // address's casing, and MatchEnd is " Road".
            var index = model.Address.IndexOf(addressText, StringComparison.OrdinalIgnoreCase);

            if (index == -1)
            {
                // With no match, the whole address goes in Match, and MatchStart and MatchEnd stay
                // null.
                Match = model.Address;
                return;
            }

            MatchStart = model.Address.Substring(0, index);
            Match = model.Address.Substring(index, addressText.Length);
            MatchEnd = model.Address.Substring(index + addressText.Length);
        }

        public override string ToString()
        {
            return Model.Address;
        }
    }
}
