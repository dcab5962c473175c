/*
 * Base view model for routed pages. It keeps the page title, which also serves as the route
 * segment, flags for the bottom buttons and a `HasChanges` flag that verification fields created
 * here set when they report a change. Its async waits first poll `IsLoading` and then wait for
 * every combo-box collection exposed as a property. A navigation handler pairs entry and exit
 * hooks through one disposable.
 */
using System;
using System.Linq;
using Splat;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Helpers;
using SelvoFen.Strings.Helpers;
using SelvoFen.Strings.Enums;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.Helpers;
using System.Diagnostics;
using SelvoFen.Extensions;
using System.Reflection;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    public class ObservablePageViewModel : ObservableViewModel, IRoutableViewModel
    {
        /// <summary>
        /// With no resource key the title is the empty string; otherwise the key's translation is
        /// used.
        /// </summary>
        public ObservablePageViewModel(ResourceKeys? resourceKeyTitle = null) : this(resourceKeyTitle.HasValue ? resourceKeyTitle.Value.GetTranslation() : System.String.Empty)
        {
        }

        public ObservablePageViewModel(string pageTitle) : base()
        {
            IsObservableWindowViewModel = false;
            HideBottomButtons = false;
            ShowOnlyClose = false;
            PageTitle = pageTitle;
        }

        public IScreen HostScreen { get; protected set; }

        /// <summary>
        /// The route segment follows `PageTitle`, so renaming the page renames its segment.
        /// </summary>
        public string UrlPathSegment => PageTitle;

        [Reactive] public bool IsObservableWindowViewModel { get; set; }

        [Reactive] public bool HideBottomButtons { get; set; }

        [Reactive] public bool ShowOnlyClose { get; set; }

        [Reactive] public string PageTitle { get; set; }

        [Reactive] public bool HasChanges { get; set; }

        /// <summary>
        /// Each factory passes a callback that sets `HasChanges` to true, so one page-level flag
        /// collects changes from all fields built here. A call with only a default value binds this
        /// overload, since the others need an optional argument filled.
        /// </summary>
        public VerificationField<TValue> InitializeVerificationField<TValue>(TValue defaultValue)
        {
            return new VerificationField<TValue>(defaultValue, setChangesAction: () => HasChanges = true);
        }

        public VerificationField<TValue> InitializeVerificationField<TValue>(TValue defaultValue, Func<TValue, Task<Tuple<bool, string>>> verificationRuleAsync = null)
        {
            return new VerificationField<TValue>(defaultValue, verificationRuleAsync, () => HasChanges = true);
        }

        public VerificationField<TValue> InitializeVerificationField<TValue>(TValue defaultValue, Func<TValue, Tuple<bool, string>> verificationRule = null)
        {
            return new VerificationField<TValue>(defaultValue, verificationRule, () => HasChanges = true);
        }

        public async Task WaitUntilEndOfLoadingAsync(bool waitComboBox = true)
        {
            // This yields once before the first check, then polls every 20 ms with no timeout
            // while `IsLoading` stays true.
            await Task.Delay(1);
            while (IsLoading)
            {
                await Task.Delay(20);
            }

            if (waitComboBox)
                await WaitUntilEndOfLoading_ComboboxcollectionAsync();
        }

        public async Task WaitUntilEndOfLoading_ComboboxcollectionAsync()
        {
            var sw = new Stopwatch();
            sw.Start();

            // Reads every public property by reflection, calling each getter, and awaits any value
            // implementing `IComboBoxCollection`.
            await this.GetType().GetProperties().ToList().ForEachAsync(async x =>
            {
                var obj = x.GetValue(this);
                if (obj is IComboBoxCollection comboBoxCollection)
                    await comboBoxCollection.WaitForLoaded();
            });

            sw.Stop();
            // The measured wait is only written to the console.
            Console.WriteLine("Temps d'attente des combobox collection = " + sw.Elapsed.Humanize());

        }

        /// <summary>
        /// Runs the entry hook at once and returns a disposable whose disposal runs the exit hook.
        /// </summary>
        private IDisposable CreateNavigationHandler()
        {
            OnNavigatedToPrivate();

            return Disposable.Create(OnNavigatedFromPrivate);
        }

        private void OnNavigatedToPrivate()
        {
            OnNavigatedTo();
        }

        private void OnNavigatedFromPrivate()
        {
            OnNavigatedFrom();
        }

        /// <summary>
        /// Override to react when the page is navigated to; the base does nothing.
        /// </summary>
        protected virtual void OnNavigatedTo()
        {
        }

        void OnNavigatedFrom()
        {
        }


        /// <summary>
        /// The default completes immediately; override to do work on window activation.
        /// </summary>
        public virtual async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            await Task.Delay(0);
        }

    }
}
