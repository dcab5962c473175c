namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using SelvoFen.App.Rise.Mvvm.Extensions;
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Strings.Enums;
    using ReactiveUI.Fody.Helpers;
    using DATA = SelvoFen.App.Services.DataAccessService;
    using Enums = SelvoFen.App.Enums;

    /// <summary>
    /// Edit screen for a customer promotion; besides the fields handled by the base class, it keeps
    /// the set of linked customers and saves the customer and article links after the promotion
    /// itself, as the supplier promotion screen does for suppliers.
    /// </summary>
    public class Promo_ClientEditItemViewModel : BasePromoEditItemViewModel<Promo>
    {
        #region Constructor
        public Promo_ClientEditItemViewModel(Promo item = null, string identifierFromAnotherModule = null) : base(item, Enums.MainMenus.Menu_Ventes, ResourceKeys.Promos_Edit_Title_Create, ResourceKeys.Promos_Edit_Title_Update, identifierFromAnotherModule)
        {
            this.Clients = new Verifications.VerificationField<ObservableCollection<Vue_Client_List>>(new ObservableCollection<Vue_Client_List>());
            this.Clients_Base = new List<Vue_Client_List>();
            this.List_Clients = new List<Vue_Client_List>();
            EndConstructor();
        }
        #endregion

        #region Properties Management

        [Reactive]
        public Verifications.VerificationField<ObservableCollection<Vue_Client_List>> Clients { get; set; }
        [Reactive]
        public List<Vue_Client_List> Clients_Base { get; set; }
        /// <summary>
        /// Customers linked when the record was loaded and no longer selected.
        /// </summary>
        public List<Vue_Client_List> Clients_Removed => (this.Clients_Base ?? new List<Vue_Client_List>()).Where(x => !(this.Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Contains(x)).ToList();
        /// <summary>
        /// Customers selected now that were not linked when the record was loaded.
        /// </summary>
        public List<Vue_Client_List> Clients_Added => (this.Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Where(x => !(this.Clients_Base ?? new List<Vue_Client_List>()).Contains(x)).ToList();

        [Reactive]
        public List<Vue_Client_List> List_Clients { get; set; }

        #endregion Properties Management

        #region Load Lists
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            this.AddLoadListTask(async () =>
            {
                this.List_Clients = (await DATA.Current.ClientDataStore.GetViewItemsAsync()).ToList();
            });
        }
        #endregion Load Lists

        #region Item From\To Form
        /// <summary>
        /// Each stored link is matched against List_Clients by identifier, so the loaded set holds
        /// the same instances as the list the customers are picked from.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Promo item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            (await DATA.Current.Promo_ClientDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0))
                .ToList()
                .ForEach(x => { Clients_Base.Add(List_Clients.FirstOrDefault(y => y.Identifiant == x.Client)); });

            this.Clients.Value = this.Clients_Base.AsObservableCollection();
        }
        #endregion Item From\To Form

        public override async Task Initialize_5_VerificationRules(Promo item)
        {
            await base.Initialize_5_VerificationRules(item);

            // At least one customer must be selected for the form to be valid.
            this.Clients.ResetVerificationRule(x => Verifications.Lists.Any(x));
        }

        #region Save Management

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            await base.SaveBaseAsync();

            var result = IsEditing ? await DATA.Current.PromoDataStore.UpdateEntityAsync(this.toAddOrUpdate) : await DATA.Current.PromoDataStore.AddEntityAsync(this.toAddOrUpdate);

            // The links carry the promotion identifier returned by the save; on a failed save no
            // link is touched.
            if (result.Item1)
            {
                await this.SaveCollectionMappedNNWithoutIdentifier_Entity(this.Articles_Added,
                                                                          this.Articles_Removed,
                                                                          DATA.Current.Promo_ArticleDataStore,
                                                                          true,
                                                                          result.Item2,
                                                                          x => new Promo_Article { Article = x.Identifiant, Promo = result.Item2 });

                await this.SaveCollectionMappedNNWithoutIdentifier_Entity(this.Clients_Added,
                                                                          this.Clients_Removed,
                                                                          DATA.Current.Promo_ClientDataStore,
                                                                          true,
                                                                          result.Item2,
                                                                          x => new Promo_Client { Client = x.Identifiant, Promo = result.Item2 });
            }

            return result;
        }

        #endregion
    }
}
