using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks the start date and the increase of new purchase prices, and the articles they apply
    /// to: the articles of the chosen supplier, each one selectable. Type_Majoration true means
    /// Majoration is a percentage, false a fixed amount. The opener writes the new prices of the
    /// selected articles once Result is true.
    /// </summary>
    public class AskInformationsMAJ_Tarif_FournisseurWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        public VerificationField<DateTime> Date_Debut { get; set; }

        public VerificationField<double> Majoration { get; set; }

        public VerificationField<bool> Type_Majoration { get; set; }

        public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }

        [Reactive]
        public List<Vue_Fournisseur_List> List_Fournisseurs { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Article_List>> List { get; set; }

        #endregion Properties

        #region Constructors

        public AskInformationsMAJ_Tarif_FournisseurWindowViewModel() : base("MAJ des prix d'achat")
        {
            Date_Debut = InitializeVerificationField(DateTime.Today);
            Majoration = InitializeVerificationField(0d);
            Type_Majoration = InitializeVerificationField(true);
            Fournisseur = InitializeVerificationField<Vue_Fournisseur_List>(null);
            List_Fournisseurs = new List<Vue_Fournisseur_List>();
            List = new BindingList<SelectableObject<Vue_Article_List>>();

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Fournisseurs = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Fournisseur_List>());
        }

        public override async Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();

            // Choosing a supplier lists its articles again, none of them selected.
            AddToWhenAnys(this.WhenAnyValue(x => x.Fournisseur.Value)
                .Subscribe(async fournisseur => await LoadArticlesAsync(fournisseur)));
        }

        #endregion Override Methods

        #region Other Methods

        private async Task LoadArticlesAsync(Vue_Fournisseur_List fournisseur)
        {
            if (fournisseur == null)
            {
                List = new BindingList<SelectableObject<Vue_Article_List>>();
                return;
            }

            var articles = await DataAccessService.Current.FournisseurDataStore.GetArticlesAsync(fournisseur);
            List = new BindingList<SelectableObject<Vue_Article_List>>((articles ?? new List<Vue_Article_List>()).Select(x => new SelectableObject<Vue_Article_List>(x)).ToList());
        }

        #endregion Other Methods
    }
}
