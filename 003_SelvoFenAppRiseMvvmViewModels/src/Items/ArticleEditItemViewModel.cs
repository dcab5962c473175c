/*
 * Extends a generic article edit view-model for the Article entity by overriding its data hooks
 * and holding the article's attributes. Three async overrides fetch the CHAT, FILE_LAPS and
 * SUIVI_LAPS lists of an article from stores reached through DataAccessService.Current. Two more
 * write an article identifier into the Article column of a CHAT or FILE_LAPS record. The rest
 * wraps each attribute in a VerificationField held in a private field and exposed through a
 * ReactiveUI property. Each setter raises change notification when a different wrapper is
 * assigned.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using System;
using System.Windows;
using SelvoFen.Entities_Lists;
using System.Reactive.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.Strings;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Windows.Controls;
using static System.Net.WebRequestMethods;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Constants;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Net.WebSockets;
using System.Net.NetworkInformation;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ArticleEditItemViewModel : BaseBase_ArticleEditItemViewModel<Article>
    {
        /// <summary>
        /// Plain auto-property with no change notification, so bindings are not told when it is
        /// reassigned.
        /// </summary>
        public ComeFromModuleArticle comeFrom { get; set; }

		/// <summary>
		/// Passes the article straight to the CHAT store and returns its result unchanged. Any
		/// exception from the store reaches the caller through the awaited task.
		/// </summary>
		public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Article item)
		{
            return await DataAccessService.Current.CHATDataStore.GetChatsOfArticleAsync(item);
		}

		/// <summary>
		/// Links a chat record to an article by storing the identifier in the chat's Article
		/// column.
		/// </summary>
		public override bool SetForeignKeyChat(CHAT chat, long identifier)
		{
			// A null chat is skipped rather than dereferenced, so passing null is allowed and
			// changes nothing.
			if (chat != null)
				chat.Article = identifier;
			// The result is true whether or not a chat was given, so callers cannot use it to tell
			// if a link was written.
			return true;
		}

		/// <summary>
		/// Same pattern as the chat lookup: the article goes unchanged to the FILE_LAPS store,
		/// whose result is returned as is.
		/// </summary>
		public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Article item)
		{
			return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfArticleAsync(item);
		}

		/// <summary>
		/// Stores the identifier in the record's Article column. Unlike SetForeignKeyChat there is
		/// no null check and no return value.
		/// </summary>
		public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
		{
			chat.Article = identifier;
		}

		/// <summary>
		/// Same pattern again, reading from the SUIVI_LAPS store. No foreign-key hook for
		/// SUIVI_LAPS is overridden here.
		/// </summary>
		public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Article item)
		{
			return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfArticleAsync(item);
		}

		#region "Attributes"
		/// <summary>
		/// Backing fields for the reactive properties below. Nullable value types (int?, bool?,
		/// DateTime?, double?) let a field be empty, while the plain bool fields always hold true
		/// or false.
		/// </summary>
		private VerificationField<int?> alerte_Stock;
		private VerificationField<bool?> type_Transport;
		private VerificationField<bool?> valide;
		private VerificationField<bool?> surveillance;
		private VerificationField<bool?> sensible;
		private VerificationField<bool> controle_Liberatoire;
		private VerificationField<bool> controle_Etiquette;
		private VerificationField<bool> rachatCentraliaa;
		private VerificationField<bool> alerte_Appro;
		private VerificationField<bool> isRep;
		private VerificationField<bool> isRepable;
		private VerificationField<bool> isRepFacturable;
		private VerificationField<DateTime?> date_Dernier_Controle_Etiquette;
		private VerificationField<bool?> secteur_Tarif;
		private VerificationField<bool?> vrac;
		private VerificationField<DateTime?> date_Prix_Achat;
		private VerificationField<double?> prix_Achat;
		private VerificationField<bool> isNotMarchandise;
		private VerificationField<bool> is_Transport;
		private VerificationField<bool> non_Certifie_GFSI;
		/// <summary>
		/// isArchive and isUnArchive are plain auto-properties, unlike the wrapped fields, so
		/// setting them raises no change notification.
		/// </summary>
		public bool isArchive { get; set; }
		public bool isUnArchive { get; set; }
		/// <summary>
		/// Totals and costs are double?, so an empty value stays distinct from zero.
		/// </summary>
		private VerificationField<double?> total_I;
		private VerificationField<double?> total_I_Cumule;
		private VerificationField<double?> total_Net_Net;
		private VerificationField<string> regroupement_Appro;
		private VerificationField<string> dep_Depot;
		private VerificationField<double?> cout_Transport_Depot;
		private VerificationField<double?> port_Fournisseur_Depot;
		/// <summary>
		/// Element type matches the value type wrapped by article_Referent just below.
		/// </summary>
		private List<Vue_Article_List_Light> listArticle;
		private VerificationField<Vue_Article_List_Light> article_Referent;
		/// <summary>
		/// Element type matches the value type wrapped by nomenclature_Eco_Emballage just below.
		/// </summary>
		private List<Vue_Nomenclature_Eco_Emballage_List> listNomenclature_Eco_Emballage;
		private VerificationField<Vue_Nomenclature_Eco_Emballage_List> nomenclature_Eco_Emballage;
		private VerificationField<DateTime?> date_Appro;
		private VerificationField<string> definition;
		private VerificationField<string> denomination_Legale;
		private VerificationField<string> aggrement_Sanitaire;
		private VerificationField<string> dDM_Legal;
		private VerificationField<string> declaration_Etiquetage;
		private VerificationField<string> conservation;
		private VerificationField<string> text_Reglementaire;
        private VerificationField<string> auxiliaire_Technologique;
        private VerificationField<string> decision_CTCPA;
        private VerificationField<string> contenance;
        private VerificationField<string> dDM_Legal_Ouverture;
        private VerificationField<bool> gerbable;

        #endregion

        #region "Propriétés"

        /// <summary>
        /// Every property in this region follows one pattern: the getter returns the backing field
        /// and the setter calls RaiseAndSetIfChanged. That call compares old and new with the
        /// default equality comparer and writes and notifies only when they differ. Changing the
        /// contents of a wrapper already in place does not go through the setter, so it raises
        /// nothing here.
        /// </summary>
        [Reactive]
		public VerificationField<int?> Alerte_Stock
		{
			get => alerte_Stock;
			set => this.RaiseAndSetIfChanged(ref alerte_Stock, value);
		}

		[Reactive]
		public VerificationField<bool?> Type_Transport
		{
			get => type_Transport;
			set => this.RaiseAndSetIfChanged(ref type_Transport, value);
		}

		[Reactive]
		public VerificationField<bool?> Valide
		{
			get => valide;
			set => this.RaiseAndSetIfChanged(ref valide, value);
		}

		[Reactive]
		public VerificationField<bool?> Surveillance
		{
			get => surveillance;
			set => this.RaiseAndSetIfChanged(ref surveillance, value);
		}

		[Reactive]
		public VerificationField<bool?> Sensible
		{
			get => sensible;
			set => this.RaiseAndSetIfChanged(ref sensible, value);
		}

		[Reactive]
		public VerificationField<bool> Controle_Liberatoire
		{
			get => controle_Liberatoire;
			set => this.RaiseAndSetIfChanged(ref controle_Liberatoire, value);
		}

		[Reactive]
		public VerificationField<bool> Controle_Etiquette
		{
			get => controle_Etiquette;
			set => this.RaiseAndSetIfChanged(ref controle_Etiquette, value);
		}

		[Reactive]
		public VerificationField<bool> RachatCentraliaa
		{
			get => rachatCentraliaa;
			set => this.RaiseAndSetIfChanged(ref rachatCentraliaa, value);
		}

		[Reactive]
		public VerificationField<bool> Alerte_Appro
		{
			get => alerte_Appro;
			set => this.RaiseAndSetIfChanged(ref alerte_Appro, value);
		}

		[Reactive]
		public VerificationField<bool> IsRep
		{
			get => isRep;
			set => this.RaiseAndSetIfChanged(ref isRep, value);
		}

		[Reactive]
		public VerificationField<bool> IsRepable
		{
			get => isRepable;
			set => this.RaiseAndSetIfChanged(ref isRepable, value);
		}

		[Reactive]
		public VerificationField<bool> IsRepFacturable
		{
			get => isRepFacturable;
			set => this.RaiseAndSetIfChanged(ref isRepFacturable, value);
		}

		/// <summary>
		/// Same pattern for a nullable date. Assigning a new wrapper raises notification even when
		/// it holds the same date, unless VerificationField defines its own equality.
		/// </summary>
		[Reactive]
		public VerificationField<DateTime?> Date_Dernier_Controle_Etiquette
		{
			get => date_Dernier_Controle_Etiquette;
			set => this.RaiseAndSetIfChanged(ref date_Dernier_Controle_Etiquette, value);
		}

		[Reactive]
		public VerificationField<bool?> Secteur_Tarif
		{
			get => secteur_Tarif;
			set => this.RaiseAndSetIfChanged(ref secteur_Tarif, value);
		}

		[Reactive]
		public VerificationField<bool?> Vrac
		{
			get => vrac;
			set => this.RaiseAndSetIfChanged(ref vrac, value);
		}

		[Reactive]
		public VerificationField<DateTime?> Date_Prix_Achat
		{
			get => date_Prix_Achat;
			set => this.RaiseAndSetIfChanged(ref date_Prix_Achat, value);
		}

		/// <summary>
		/// Purchase price wrapper. Keeping it distinct from Date_Prix_Achat lets each be replaced
		/// and notified on its own.
		/// </summary>
		[Reactive]
		public VerificationField<double?> Prix_Achat
		{
			get => prix_Achat;
			set => this.RaiseAndSetIfChanged(ref prix_Achat, value);
		}

		[Reactive]
		public VerificationField<bool> IsNotMarchandise
		{
			get => isNotMarchandise;
			set => this.RaiseAndSetIfChanged(ref isNotMarchandise, value);
		}

		[Reactive]
		public VerificationField<bool> Is_Transport
		{
			get => is_Transport;
			set => this.RaiseAndSetIfChanged(ref is_Transport, value);
		}

		[Reactive]
		public VerificationField<bool> Non_Certifie_GFSI
		{
			get => non_Certifie_GFSI;
			set => this.RaiseAndSetIfChanged(ref non_Certifie_GFSI, value);
		}

		[Reactive]
		public VerificationField<double?> Total_I
		{
			get => total_I;
			set => this.RaiseAndSetIfChanged(ref total_I, value);
		}

		[Reactive]
		public VerificationField<double?> Total_I_Cumule
		{
			get => total_I_Cumule;
			set => this.RaiseAndSetIfChanged(ref total_I_Cumule, value);
		}

		[Reactive]
		public VerificationField<double?> Total_Net_Net
		{
			get => total_Net_Net;
			set => this.RaiseAndSetIfChanged(ref total_Net_Net, value);
		}

		[Reactive]
		public VerificationField<string> Regroupement_Appro
		{
			get => regroupement_Appro;
			set => this.RaiseAndSetIfChanged(ref regroupement_Appro, value);
		}

		[Reactive]
		public VerificationField<string> Dep_Depot
		{
			get => dep_Depot;
			set => this.RaiseAndSetIfChanged(ref dep_Depot, value);
		}

		[Reactive]
		public VerificationField<double?> Cout_Transport_Depot
		{
			get => cout_Transport_Depot;
			set => this.RaiseAndSetIfChanged(ref cout_Transport_Depot, value);
		}

		[Reactive]
		public VerificationField<double?> Port_Fournisseur_Depot
		{
			get => port_Fournisseur_Depot;
			set => this.RaiseAndSetIfChanged(ref port_Fournisseur_Depot, value);
		}

		/// <summary>
		/// Wraps a whole Vue_Article_List_Light row rather than an identifier, so the wrapped value
		/// is an object reference that may be null.
		/// </summary>
		[Reactive]
		public VerificationField<Vue_Article_List_Light> Article_Referent
		{
			get => article_Referent;
			set => this.RaiseAndSetIfChanged(ref article_Referent, value);
		}

		/// <summary>
		/// Same object-valued pattern, wrapping a Vue_Nomenclature_Eco_Emballage_List row.
		/// </summary>
		[Reactive]
		public VerificationField<Vue_Nomenclature_Eco_Emballage_List> Nomenclature_Eco_Emballage
		{
			get => nomenclature_Eco_Emballage;
			set => this.RaiseAndSetIfChanged(ref nomenclature_Eco_Emballage, value);
		}

		[Reactive]
		public VerificationField<DateTime?> Date_Appro
		{
			get => date_Appro;
			set => this.RaiseAndSetIfChanged(ref date_Appro, value);
		}

		[Reactive]
		public VerificationField<string> Definition
		{
			get => definition;
			set => this.RaiseAndSetIfChanged(ref definition, value);
		}

		[Reactive]
		public VerificationField<string> Denomination_Legale
		{
			get => denomination_Legale;
			set => this.RaiseAndSetIfChanged(ref denomination_Legale, value);
		}

		[Reactive]
		public VerificationField<string> Aggrement_Sanitaire
		{
			get => aggrement_Sanitaire;
			set => this.RaiseAndSetIfChanged(ref aggrement_Sanitaire, value);
		}

		[Reactive]
		public VerificationField<string> DDM_Legal
		{
			get => dDM_Legal;
			set => this.RaiseAndSetIfChanged(ref dDM_Legal, value);
		}

		[Reactive]
		public VerificationField<string> Declaration_Etiquetage
		{
			get => declaration_Etiquetage;
			set => this.RaiseAndSetIfChanged(ref declaration_Etiquetage, value);
		}

		[Reactive]
		public VerificationField<string> Conservation
		{
			get => conservation;
			set => this.RaiseAndSetIfChanged(ref conservation, value);
		}

		[Reactive]
		public VerificationField<string> Text_Reglementaire
		{
			get => text_Reglementaire;
			set => this.RaiseAndSetIfChanged(ref text_Reglementaire, value);
		}

        /// <summary>
        /// The remaining text properties all wrap strings, and the wrapped value may be null.
        /// </summary>
        [Reactive]
        public VerificationField<string> Auxiliaire_Technologique
        {
            get => auxiliaire_Technologique;
            set => this.RaiseAndSetIfChanged(ref auxiliaire_Technologique, value);
        }

        [Reactive]
        public VerificationField<string> Decision_CTCPA
        {
            get => decision_CTCPA;
            set => this.RaiseAndSetIfChanged(ref decision_CTCPA, value);
        }

        [Reactive]
        public VerificationField<string> Contenance
        {
            get => contenance;
            set => this.RaiseAndSetIfChanged(ref contenance, value);
        }

        [Reactive]
        public VerificationField<string> DDM_Legal_Ouverture
        {
            get => dDM_Legal_Ouverture;
            set => this.RaiseAndSetIfChanged(ref dDM_Legal_Ouverture, value);
        }

        /// <summary>
        /// Last property: a non-nullable bool wrapper, so its wrapped value is always true or
        /// false.
        /// </summary>
        [Reactive]
        public VerificationField<bool> Gerbable
        {
            get => gerbable;
            set => this.RaiseAndSetIfChanged(ref gerbable, value);
        }

        #endregion
    }
}
