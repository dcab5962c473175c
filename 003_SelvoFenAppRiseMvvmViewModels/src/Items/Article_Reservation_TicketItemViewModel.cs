/*
 * Wraps one article line of a reservation ticket in a reactive item view model, with the article
 * chosen from a light list. The static helpers load rows from the data store and wrap them. The
 * Initialize_ overrides fill List_Article, pick the row's article from it, and mirror the
 * selection into the Article identifier. The line can leave as a row through ToNewEntitySpecifics
 * or as a new entity through ToArticle_Reservation_TicketEntity.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Article_Reservation_TicketItemViewModel : ObservableItemViewModel<Vue_Article_Reservation_Ticket_List, Article_Reservation_Ticket>
    {
        #region Static Methods

        /// <summary>
        /// The query is lazy: enumerating the result twice creates two separate sets of view
        /// models.
        /// </summary>
        public static async Task<IEnumerable<Article_Reservation_TicketItemViewModel>> GetItemsAsync()
        {
            IEnumerable<Vue_Article_Reservation_Ticket_List> items = await DataAccessService.Current.Article_Reservation_TicketDataStore.GetViewItemsAsync();

            return items.Select(x => { return new Article_Reservation_TicketItemViewModel(x); });
        }

        /// <summary>
        /// Returns null when the store finds no row for the identifier.
        /// </summary>
        public static async Task<Article_Reservation_TicketItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_Article_Reservation_Ticket_List item = await DataAccessService.Current.Article_Reservation_TicketDataStore.GetViewItemAsync(identifiant);

            return item == null ? null : new Article_Reservation_TicketItemViewModel(item);
        }

        #endregion Static Methods

        #region Constructors

        /// <summary>
        /// With null passed to the base, the view model starts without a backing row.
        /// </summary>
        public Article_Reservation_TicketItemViewModel() : base(null)
        {
            EndConstructor();
        }

        public Article_Reservation_TicketItemViewModel(Vue_Article_Reservation_Ticket_List item) : base(item)
        {
            EndConstructor();
        }

        #endregion Constructors

        #region Properties

        [Reactive]
        public long Identifiant { get; set; }
        [Reactive]
        public double? Prix { get; set; }
        [Reactive]
        public double? Quantite { get; set; }
        [Reactive]
        public long Article { get; set; }
        [Reactive]
        public long Ticket { get; set; }
        [Reactive]
        public Vue_Article_List_Light Article_Selected { get; set; }
        [Reactive]
        public List<Vue_Article_List_Light> List_Article { get; set; }

        #endregion Properties

        #region Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Only queued here; List_Article stays unset until the base runs its load tasks.
            AddLoadListTask(async () =>
            {
                List_Article = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Vue_Article_Reservation_Ticket_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // This depends on List_Article already being loaded, because FirstOrDefault on a null
            // list throws. For example, a row with Article 12 selects the entry whose Identifiant
            // is 12. A null item makes the lookup search for 0.
            Article_Selected = List_Article.FirstOrDefault(x => x.Identifiant == (item?.Article ?? 0));
        }

        public override async Task Initialize_2_NNAsync(Vue_Article_Reservation_Ticket_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Article_Reservation_Ticket_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Fires once on subscription and then on every selection change, so Article stays
            // equal to the chosen identifier. Clearing the selection sets Article to 0.
            this.WhenAnyValue(x => x.Article_Selected).Subscribe(async x =>
            {
                Article = Article_Selected?.Identifiant ?? 0;
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Article_Reservation_Ticket_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public override Vue_Article_Reservation_Ticket_List ToNewEntitySpecifics(Vue_Article_Reservation_Ticket_List item)
        {
             // Uses the same fallback as the subscription: no selection writes 0, not null,
             // because Article here is not nullable.
             item.Article = Article_Selected?.Identifiant ?? 0;


            return item;
        }

        /// <summary>
        /// Builds the entity from the scalar properties alone. Article comes from the value the
        /// selection subscription last wrote, not from Article_Selected directly.
        /// </summary>
        public async Task<Article_Reservation_Ticket> ToArticle_Reservation_TicketEntity()
        {
            // Task.Delay(0) returns an already completed task, so the method finishes
            // synchronously.
            await Task.Delay(0);

            return new Article_Reservation_Ticket()
            {
                Identifiant = Identifiant,
                Quantite = Quantite,
                Prix = Prix,
                Article = Article,
                Ticket = Ticket
            };
        }

        #endregion Methods
    }
}
