/*
 * For a collection of invoice rows, loads the Vue_Relance_List records tied to those invoices and
 * the SUIVI_LAPS entries of each record. It then exposes a small form (Identifiant, Commentaire,
 * Type_Relance) for one selected record. The constructor joins the invoice ids into a
 * comma-separated string, fetches everything on a blocking task, sorts the entries by mail_date,
 * and sets two visibility flags from whether each list has any items. Double-clicking a record
 * copies its fields into the form and changes the button caption to "Modifier"; ClearRelance
 * resets the form and the caption to "Ajouter". A right click opens a view for the selected
 * record's first SUIVI_LAPS entry, or shows a wait message when there is none.
 */
using System;
using SelvoFen.Entities;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.Extensions;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SelvoFen.Entities_Lists;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Extensions;
using System.Reactive.Linq;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class RelanceFactureViewModel : ObservableItemViewModel, IDisposable
    {
        #region Properties

        #region Result
        private bool result;
        /// <summary>
        ///     Property of type bool.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool Result { get { return result; } set { this.RaiseAndSetIfChanged(ref result, value); } }
        #endregion Result

        #region Commentaire
        private string commentaire;
        /// <summary>
        ///     Property of type string.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public string Commentaire { get { return commentaire; } set { this.RaiseAndSetIfChanged(ref commentaire, value); } }
        #endregion Commentaire

        #region Type_Relance
        /// <summary>
        /// Nullable so that ClearRelance can leave it unset; otherwise it holds the value copied
        /// from the selected record.
        /// </summary>
        private bool? type_Relance;
        /// <summary>
        ///     Property of type bool?.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool? Type_Relance { get { return type_Relance; } set { this.RaiseAndSetIfChanged(ref type_Relance, value); } }
        #endregion Type_Relance

        #region RelancesVisibility
        private bool relancesVisibility;
        /// <summary>
        ///     Property of type bool.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool RelancesVisibility { get { return relancesVisibility; } set { this.RaiseAndSetIfChanged(ref relancesVisibility, value); } }
        #endregion RelancesVisibility

        #region SuivisVisibility
        private bool suivisVisibility;
        /// <summary>
        ///     Property of type bool.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool SuivisVisibility { get { return suivisVisibility; } set { this.RaiseAndSetIfChanged(ref suivisVisibility, value); } }
        #endregion SuivisVisibility

        #region Identifiant
        /// <summary>
        /// Set to 0 by ClearRelance; otherwise holds the id copied from the double-clicked record.
        /// </summary>
        private long identifiant;
        /// <summary>
        ///     Property of type long.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public long Identifiant { get { return identifiant; } set { this.RaiseAndSetIfChanged(ref identifiant, value); } }
        #endregion Identifiant

        #region SelectedRelance
        private Vue_Relance_List selectedRelance;
        /// <summary>
        ///     Property of type Vue_Relance_List.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public Vue_Relance_List SelectedRelance { get { return selectedRelance; } set { this.RaiseAndSetIfChanged(ref selectedRelance, value); } }
        #endregion SelectedRelance

        #region ButtonAddText
        /// <summary>
        /// Reads "Ajouter" while the form is empty and "Modifier" once a record has been loaded
        /// into it.
        /// </summary>
        private string buttonAddText;
        /// <summary>
        ///     Property of type string.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public string ButtonAddText { get { return buttonAddText; } set { this.RaiseAndSetIfChanged(ref buttonAddText, value); } }
        #endregion ButtonAddText

        #region Suivi_Laps
        private VerificationField<System.ComponentModel.BindingList<Vue_SUIVI_LAPS_List>> suivi_Laps;
        /// <summary>
        ///     Property of type VerificationField<BindingList<Vue_SUIVI_LAPS_List>>.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<System.ComponentModel.BindingList<Vue_SUIVI_LAPS_List>> Suivi_Laps { get { return suivi_Laps; } set { this.RaiseAndSetIfChanged(ref suivi_Laps, value); } }
        #endregion Suivi_Laps

        #region Suivi_Laps_Selected
        private Vue_SUIVI_LAPS_List suivi_Laps_Selected;
        /// <summary>
        ///     Property of type Vue_SUIVI_LAPS_List.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public Vue_SUIVI_LAPS_List Suivi_Laps_Selected { get { return suivi_Laps_Selected; } set { this.RaiseAndSetIfChanged(ref suivi_Laps_Selected, value); } }
        #endregion Suivi_Laps_Selected

        #region ListRelances
        private List<Vue_Relance_List> listRelances;
        /// <summary>
        ///     Property of type List<Vue_Relance_List>.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Relance_List> ListRelances { get { return listRelances; } set { this.RaiseAndSetIfChanged(ref listRelances, value); } }
        #endregion ListRelances

        #endregion Properties

        public RelanceFactureViewModel(ObservableCollection<Vue_Facture_Client_List> factures)
        {
            ButtonAddText = "Ajouter";
            // Must exist before the task runs, because the task reads it and adds into it. The
            // cast gives the null a delegate type, so the call binds to the constructor that takes
            // that Func.
            Suivi_Laps = new VerificationField<System.ComponentModel.BindingList<Vue_SUIVI_LAPS_List>>(new System.ComponentModel.BindingList<Vue_SUIVI_LAPS_List>(), (Func<System.ComponentModel.BindingList<Vue_SUIVI_LAPS_List>, Tuple<bool, string>>)null);
            Result = false;
            var listidfactures = string.Empty;
            // Example: invoices with Identifiant 12, 7 and 30 produce "12,7,30". The first id gets
            // no leading comma because the string is still empty at that point. An empty
            // collection leaves the string empty.
            factures.ForEach(f => listidfactures += (listidfactures == string.Empty ? string.Empty : ",") + f.Identifiant.ToString());
            Task.Run(
                async () =>
                {
                    ListRelances = (await DataAccessService.Current.RelanceDataStore.GetItemsOfFacturesAsync(listidfactures)).ToList();
                    // Suivi_Laps was just created empty, so this branch runs. The `?.` combined
                    // with `== false` would also skip it if Suivi_Laps were null, because null
                    // does not equal false.
                    if (Suivi_Laps?.Value.Any() == false)
                    {
                        foreach (var relance in ListRelances)
                        {
                            // One data-store call per record, each awaited in turn, so the entries
                            // are collected sequentially in ListRelances order.
                            foreach (var suivi in await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfRelanceAsync(relance))
                            {
                                Suivi_Laps.Value.Add(suivi);
                            }
                        }
                        // OrderBy sorts ascending by mail_date into a new sequence. That sequence
                        // is turned back into a BindingList and assigned to Value, replacing the
                        // list filled above.
                        Suivi_Laps.Value = Suivi_Laps.Value.OrderBy(s => s.mail_date).AsBindingList();
                    }
                }
            ).Wait();
            // Read after Wait returns, so ListRelances has already been assigned by the task.
            RelancesVisibility = ListRelances.Any();
            SuivisVisibility = Suivi_Laps.Value.Any();
            EndConstructor();
        }

        #region Control events
        /// <summary>
        /// Has no await, so the fields are copied synchronously before the returned task completes.
        /// SelectedRelance is expected to be set by the view before this call.
        /// </summary>
        public async Task RelanceFacture_MouseDoubleClick()
        {
            Identifiant = SelectedRelance.Identifiant;
            Commentaire = SelectedRelance.Commentaire;
            Type_Relance = SelectedRelance.Type_Relance;
            ButtonAddText = "Modifier";
        }

        public void ClearRelance()
        {
            Identifiant = 0;
            Commentaire = string.Empty;
            Type_Relance = null;
            ButtonAddText = "Ajouter";
            // Also hides the follow-up section; RelancesVisibility is left unchanged.
            SuivisVisibility = false;
        }

        /// <summary>
        /// Returns void, so callers cannot await it or catch its exceptions.
        /// </summary>
        public async void RelanceFacture_MouseRightClick()
        {
            // Only the first SUIVI_LAPS entry of the selected record is used.
            var suivi = (await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfRelanceAsync(SelectedRelance)).FirstOrDefault();
            if (suivi != null)
            {
                Window_Displayer_Service.Current.GetWithoutReturn(Window_Displayer_Service_Keys.SuiviLAPSView, suivi);
            }
            else
            {
                // Example: at 14:25 Minute is 25, so min is 36 and the message says to retry in 36
                // minutes; at minute 0 it gives 61.
                var min = 61 - DateTime.Now.Minute;
                MessageBoxService.Current.ShowMessageBoxInformation($"Aucun email trouvé dans les suivi de mail. Réessayez dans {min.ToString()} minutes.", true);
            }
        }
        #endregion Control events

        #region IDisposable Support
        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion IDisposable Support
    }
}
