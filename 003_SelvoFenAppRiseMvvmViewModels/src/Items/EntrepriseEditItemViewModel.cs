/*
 * Backs the edit screen for an Entreprise record, extending
 * ObservableEditItemViewModel<Entreprise> with company-specific fields. Each editable value is a
 * ReactiveUI property wrapping a Verifications.VerificationField. Every one is seeded at
 * construction by passing the TransfertEntrepriseEditItemViewModel key and a selector over
 * args.Item to ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist.
 * SetByPassService registers this instance under that same key. The chat, FILE_LAPS and SUIVI_LAPS
 * overrides load linked rows from DataAccessService stores filtered by the Entreprise, and the
 * chat and FILE_LAPS setters stamp the entreprise identifier onto linked rows.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings;
using Microsoft.Xaml.Behaviors.Core;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : ObservableEditItemViewModel<Entreprise>
    {
        #region Lists to Update

        /// <summary>
        /// Public field rather than a reactive property, so assigning it raises no change
        /// notification; it starts null, so any reader must allow for that.
        /// </summary>
        public List<Vue_Article_List_Light> forChildrenToOptimize_List_Articles = null;

        #endregion

        #region Property C.R.U.D & Showings

        /// <summary>
        /// Read once, when the instance is constructed, from the general configuration; a null flag
        /// counts as false, so an unset option stays hidden. Changing the configuration later does
        /// not update a view model that already exists.
        /// </summary>
        private readonly bool _showClient = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Client_Depuis_Entreprise ?? false;
        private readonly bool _showFournisseur = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Fournisseur_Depuis_Entreprise ?? false;
        private readonly bool _showTransporteur = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Transporteur_Depuis_Entreprise ?? false;
        private readonly bool _showPrestataire = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Prestataire_Depuis_Entreprise ?? false;
        private readonly bool _showLaboratoire = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Laboratoire_Depuis_Entreprise ?? false;
        /// <summary>
        /// Reads the same configuration flags as the underscore-prefixed fields above, so both sets
        /// hold identical values from construction on.
        /// </summary>
        private readonly bool showClient = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Client_Depuis_Entreprise ?? false;
        private readonly bool showFournisseur = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Fournisseur_Depuis_Entreprise ?? false;
        private readonly bool showTransporteur = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Transporteur_Depuis_Entreprise ?? false;
        private readonly bool showPrestataire = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Prestataire_Depuis_Entreprise ?? false;
        private readonly bool showLaboratoire = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Creer_Laboratoire_Depuis_Entreprise ?? false;
        /// <summary>
        /// Captured once here, whereas the Identifiant field's required check below reads the same
        /// flag through a delegate.
        /// </summary>
        private readonly bool showidentifiant = ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Identifiant_Entreprise ?? false;

        [Reactive] public string Client_Code_Initial { get; set; }
        /// <summary>
        /// Starts null; [Reactive] notifies bindings when the list is replaced, but not when items
        /// are added to or removed from it.
        /// </summary>
        [Reactive] public List<Vue_Client_List> listClient_toUpdateComptePayeur { get; set; }

        /// <summary>
        /// Registers a factory returning this instance under TransfertEntrepriseEditItemViewModel,
        /// the key that every property initializer below passes to Exist. The lambda captures this,
        /// so the registration holds a reference to the instance.
        /// </summary>
        public override void SetByPassService()
        {
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, () =>
            {
                return this;
            });
        }

        [Reactive] public ComeFromModuleEntreprise comeFrom { get; set; }

        #endregion

        #region Foreign CHATs
        /// <summary>
        /// Delegates to the CHAT data store, which selects the chats of the given Entreprise; the
        /// await only unwraps the store's task.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Entreprise item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfEntrepriseAsync(item);
        }

        /// <summary>
        /// Links a chat to an entreprise by writing the identifier into chat.Entreprise. A null
        /// chat is skipped, and true is returned in both cases, so the result does not tell a
        /// caller whether anything was set.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Entreprise = identifier;
            }
            return true;
        }


        #endregion

        #region Foreign FILE_LAPss

        /// <summary>
        /// Loads the FILE_LAPS rows of the given Entreprise through its data store, in the same way
        /// as the chat list.
        /// </summary>
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Entreprise item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfEntrepriseAsync(item);
        }


        /// <summary>
        /// Has no null check, unlike SetForeignKeyChat, so the FILE_LAPS argument (named chat here)
        /// must not be null; nothing is returned.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Entreprise = identifier;
        }


        #endregion
        #region Foreign SUIVI_LAPSs

        /// <summary>
        /// Loads the SUIVI_LAPS rows of the given Entreprise from its data store.
        /// </summary>
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Entreprise item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfEntrepriseAsync(item);
        }


        #endregion

        #region Property Values

        #region Enttreprise Statut

        /// <summary>
        /// Starts as the bool Exist returns for a selector that tests args.Item.IsClient.Value
        /// against true; the other role fields below follow the same pattern.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> IsClient { get; set; } = new Verifications.VerificationField<bool>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.IsClient.Value == true));
        /// <summary>
        /// Starts false regardless of IsClient's initial value; nothing here copies one into the
        /// other.
        /// </summary>
        [Reactive] public bool wasClient { get; set; } = false;
        /// <summary>
        /// Getter-only: ReactiveUI.Fody's ObservableAsProperty weaving backs it with an
        /// ObservableAsPropertyHelper, so its value comes from an observable attached with
        /// ToPropertyEx and reads false until one is.
        /// </summary>
        [ObservableAsProperty] public bool IsClient_IsReadOnly { get; }
        [Reactive] public Verifications.VerificationField<bool> IsFournisseur { get; set; } = new Verifications.VerificationField<bool>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.IsFournisseur.Value == true));
        [Reactive] public bool wasFournisseur { get; set; } = false;
        [ObservableAsProperty] public bool IsFournisseur_IsReadOnly { get; }
        /// <summary>
        /// Not [Reactive]: the setter stores the value in the property's own backing field through
        /// the field keyword, so setting it raises no property-changed event. Its start value is
        /// args.Item.Client_Assurance_Credit.Value passed through ResolveNullValue.getIncomingValue
        /// with 0 as the second argument.
        /// </summary>
        public partial double? assurance_credit_client_init { get; set => field = value; } = ResolveNullValue.getIncomingValue<double>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Client_Assurance_Credit.Value), 0);
        [Reactive] public Verifications.VerificationField<bool> IsTransporteur { get; set; } = new Verifications.VerificationField<bool>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.IsTransporteur.Value == true));
        [Reactive] public bool wasTransporteur { get; set; } = false;
        [ObservableAsProperty] public bool IsTransporteur_IsReadOnly { get; }
        [Reactive] public Verifications.VerificationField<bool> IsPrestataire { get; set; } = new Verifications.VerificationField<bool>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.IsPrestataire.Value == true));
        [Reactive] public bool wasPrestataire { get; set; } = false;
        [ObservableAsProperty] public bool IsPrestataire_IsReadOnly { get; }
        /// <summary>
        /// Unlike the four roles above, IsLaboratoire has no was-flag and no read-only companion.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> IsLaboratoire { get; set; } = new Verifications.VerificationField<bool>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.IsLaboratoire.Value == true));
        /// <summary>
        /// Required only while Pourra_Identifiant_Entreprise is true; since required is a delegate,
        /// the flag is read whenever the field evaluates it rather than fixed like showidentifiant.
        /// </summary>
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; } = new Verifications.VerificationField<long>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Identifiant.Value), required: () => ConfigurationGeneraleService.Current.ConfigurationGenerale.Pourra_Identifiant_Entreprise ?? false);
        #endregion

        #region Enttreprise

        /// <summary>
        /// Each company field in this group starts from the matching args.Item field's Value;
        /// assigning the property replaces the whole VerificationField and notifies bindings, while
        /// changes inside the field are outside what [Reactive] tracks.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string> Raison_Sociale { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Raison_Sociale.Value));
        [Reactive] public Verifications.VerificationField<string> Site_Internet { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Site_Internet.Value));
        [Reactive] public Verifications.VerificationField<string> SIREN { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.SIREN.Value));
        [Reactive] public Verifications.VerificationField<string> Code_NIC { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Code_NIC.Value));
        [Reactive] public Verifications.VerificationField<string> Code_NAF { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Code_NAF.Value));
        [Reactive] public Verifications.VerificationField<string> ID_Europeen { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.ID_Europeen.Value));
        [Reactive] public Verifications.VerificationField<string> Telephone { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Telephone.Value));
        [Reactive] public Verifications.VerificationField<string> Email { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Email.Value));
        [Reactive] public Verifications.VerificationField<string> Fax { get; set; } = new Verifications.VerificationField<string>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Fax.Value));
        /// <summary>
        /// Seeded like the string fields above, but typed double, so the selector yields a number
        /// rather than text.
        /// </summary>
        [Reactive] public Verifications.VerificationField<double> Escompte { get; set; } = new Verifications.VerificationField<double>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Escompte.Value));
        [Reactive] public Verifications.VerificationField<bool> Is_Facture_Mail { get; set; } = new Verifications.VerificationField<bool>(ByPassService_WithReturn<EntrepriseEditItemViewModel>.Current.Exist(ByPassService_WithReturn_Keys.TransfertEntrepriseEditItemViewModel, (args) => args.Item.Is_Facture_Mail.Value));

        #endregion


        #endregion
    }
}
