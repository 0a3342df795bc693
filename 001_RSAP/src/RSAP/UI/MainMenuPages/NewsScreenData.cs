/*
 * Loads news into a bound list. GetDataCommand runs GetData, which either shows a no-connection
 * line or starts an asynchronous service request with one status item marked as loading. The
 * completion handler detaches itself and passes the result to UpdateList on the main thread, which
 * appends the news and puts the status item last. IsBusy stays true from request to update, so
 * overlapping requests are refused.
 */
namespace RSAP.UI.MainMenuPages
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using RSAP.Classes;
    using RSAP.RdSAP;
    using RSAP.Services;
    using Xamarin.Forms;

    internal class NewsScreenData : INotifyPropertyChanged
    {
        public ObservableCollection<Item> Items { get; } = new ObservableCollection<Item>();

        private bool busy;

        private MelnemexService melnemexSevice = MelnemexService.Instance;

        /// <summary>
        /// One shared instance is the status line. It is retitled and re-added after a clear or
        /// removal, so the list holds it at most once.
        /// </summary>
        public Item showMore { get; } = new Item() { NewsTitle = "Loading..." };

        public NewsScreenData()
        {
            GetDataCommand = new Command(() => GetData());
        }

        public ICommand GetDataCommand { get; }

        private void GetData()
        {
            if (IsBusy)
            {
                return;
            }

            // When offline, IsBusy is left unchanged, so a later call can retry at once.
            if (!SharedFunctions.IsOnline())
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Offline();
                });
            }
            else
            {
                IsBusy = true;
                Device.BeginInvokeOnMainThread(() =>
                    {
                        Items.Clear();
                        showMore.NewsTitle = "Loading...";
                        Items.Add(showMore);
                    });
                // Removing the handler on completion matters: otherwise each repeat request would
                // stack another subscription and add the news once per handler.
                melnemexSevice.ServiceClient.Get_NewsCompleted += ServiceClient_Get_NewsCompleted;
                melnemexSevice.ServiceClient.Get_NewsAsync(melnemexSevice.ServiceSecurity);
            }
        }

        private void ServiceClient_Get_NewsCompleted(object sender, Get_NewsCompletedEventArgs e)
        {
            melnemexSevice.ServiceClient.Get_NewsCompleted -= ServiceClient_Get_NewsCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                UpdateList(e);
            });
        }

        private void UpdateList(Get_NewsCompletedEventArgs e)
        {
            if (Items.Contains(showMore))
            {
                Items.Remove(showMore);
            }

            // On a service error or a null result nothing is added, so only the status line
            // remains.
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    foreach (var x in e.Result)
                    {
                        Item item = new Item();
                        item.NewsTitle = x.News_Title;
                        item.NewsDate = x.News_Date;
                        item.NewsContent = x.News_Content;

                        Items.Add(item);
                    }
                }
            }

            // Clearing IsBusy after the list is rebuilt is what lets the next GetData run.
            showMore.NewsTitle = e.Error == null ? "No More News..." : "Unable To Load News...";
            Items.Add(showMore);
            IsBusy = false;
        }

        private void Offline()
        {
            Items.Clear();
            showMore.NewsTitle = "No Connection Found";
            Items.Add(showMore);
        }

        public bool IsBusy
        {
            get => busy;
            set
            {
                busy = value;
                OnPropertyChanged(nameof(IsBusy));
                ((Command)GetDataCommand).ChangeCanExecute();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged([CallerMemberName]string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public class Item
        {
            public string NewsTitle { get; set; }
            public string NewsContent { get; set; }

            public string NewsDate { get; set; }
        }
    }
}
