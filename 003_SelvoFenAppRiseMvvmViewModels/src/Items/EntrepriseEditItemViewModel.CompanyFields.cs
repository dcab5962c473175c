using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    using static SelvoFen.App.Rise.Mvvm.Verifications;

    public partial class EntrepriseEditItemViewModel : Base.ObservableEditItemViewModel<Entreprise>
    {
        #region Properties

        /// <summary>
        /// Email spécifique pour destination des factures
        /// </summary>
        [Reactive] public VerificationField<string> Facture_Mail { get; set; }
        /// <summary>
        /// Email spécifique pour destination des commandes d'achat
        /// </summary>
        [Reactive] public VerificationField<string> Email_Commande_Achat { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Bon de livraison client
        /// </summary>
        [Reactive] public VerificationField<string> Email_Bon_Livraison_Client { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Commande client
        /// </summary>
        [Reactive] public VerificationField<string> Email_Commande_Client { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Contrats d'achat
        /// </summary>
        [Reactive] public VerificationField<string> Email_Contrat_Achat { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Contrats de vente
        /// </summary>
        [Reactive] public VerificationField<string> Email_Contrat_Vente { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Ordres de transport
        /// </summary>
        [Reactive] public VerificationField<string> Email_Ordre_Transport { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Bon d'analyse
        /// </summary>
        [Reactive] public VerificationField<string> Email_Bon_Analyse { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Reclamations
        /// </summary>
        [Reactive] public VerificationField<string> Email_Reclamation { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Fiches techniques
        /// </summary>
        [Reactive] public VerificationField<string> Email_Fiche_Technique { get; set; }
        /// <summary>
        /// Email spécifique pour destination des Livraison Certificat d'Economies d'Energie
        /// </summary>
        [Reactive] public VerificationField<string> Email_Livraison_CEE { get; set; }
        /// <summary>
        /// Email spécifique pour destination des RnD
        /// </summary>
        [Reactive] public VerificationField<string> Email_RnD { get; set; }
        /// <summary>
        /// 1 si l'enregistrement a été archivé
        /// </summary>
        [Reactive] public VerificationField<bool> Archive { get; set; }
        /// <summary>
        /// A true si c'est l'init de la propriété Archive
        /// </summary>
        public bool Archive_Init { get; set; }
        /// <summary>
        /// Commentaire si archivé
        /// </summary>
        [Reactive] public VerificationField<string> Commentaire_Archive { get; set; }
        /// <summary>
        /// Champs libre pour commentaire sur l'entreprise
        /// </summary>
        [Reactive] public VerificationField<string> Commentaire_Libre { get; set; }
        /// <summary>
        /// EDI identifier for the company, kept as a string.
        /// </summary>
        [Reactive] public VerificationField<string> EDI_GLN { get; set; }
        /// <summary>
        /// EDI flag for invoices. Its date is held apart in EDI_Facture_Date.
        /// </summary>
        [Reactive] public VerificationField<bool> EDI_Facture { get; set; }
        /// <summary>
        /// EDI flag for delivery notes. Its date is held apart in EDI_BL_Date.
        /// </summary>
        [Reactive] public VerificationField<bool> EDI_BL { get; set; }
        /// <summary>
        /// Nullable, so the EDI_Facture flag can be set while this date stays null.
        /// </summary>
        [Reactive] public VerificationField<DateTime?> EDI_Facture_Date { get; set; }
        /// <summary>
        /// Nullable, so the EDI_BL flag can be set while this date stays null.
        /// </summary>
        [Reactive] public VerificationField<DateTime?> EDI_BL_Date { get; set; }
        /// <summary>
        /// Selected company state, taken from the type listed in List_Etat_Entreprise.
        /// </summary>
        [Reactive] public VerificationField<Vue_Etat_Entreprise_List> Etat_Entreprise { get; set; }
        /// <summary>
        /// Selected status, taken from the type listed in List_Statut.
        /// </summary>
        [Reactive] public VerificationField<Vue_Statut_List> Statut { get; set; }
        /// <summary>
        /// Logo file, held as a FichierItemViewModel rather than as raw data.
        /// </summary>
        [Reactive] public VerificationField<FichierItemViewModel> Fichier_Logo { get; set; }
        /// <summary>
        /// Nullable, so a record without this date keeps null instead of a default DateTime.
        /// </summary>
        [Reactive] public VerificationField<DateTime?> creditsafe_date_get_report { get; set; }
        [Reactive] public VerificationField<string> creditsafe_rating_note { get; set; }
        /// <summary>
        /// Nullable, so an empty credit limit stays null rather than 0. The amount carries no
        /// currency of its own, and its currency is kept apart in creditsafe_credit_limit_currency.
        /// Read both together.
        /// </summary>
        [Reactive] public VerificationField<double?> creditsafe_credit_limit { get; set; }
        [Reactive] public VerificationField<string> creditsafe_credit_limit_currency { get; set; }
        [Reactive] public VerificationField<string> creditsafe_id { get; set; }
        /// <summary>
        /// Nullable numeric value. Its text counterpart is creditsafe_provider_description.
        /// </summary>
        [Reactive] public VerificationField<double?> creditsafe_provider_value { get; set; }
        [Reactive] public VerificationField<string> creditsafe_provider_description { get; set; }
        [Reactive] public VerificationField<string> creditsafe_safenumber { get; set; }
        /// <summary>
        /// Liste des contacts
        /// </summary>
        [Reactive] public VerificationField<BindingList<Vue_Contact_List>> Contacts { get; set; }
        /// <summary>
        /// Le contact sélectionné dans la liste
        /// </summary>
        [Reactive] public Vue_Contact_List Contacts_Selected { get; set; }
        /// <summary>
        /// Contacts supprimés dans la liste
        /// </summary>
        [Reactive] public List<Vue_Contact_List> Contacts_Removed { get; set; }
        /// <summary>
        /// Lsite des contacts à mettre à jours
        /// </summary>
        [Reactive] public List<Vue_Contact_List> Contacts_Updated { get; set; }

        /// <summary>
        /// Liste des adresses
        /// </summary>
        [Reactive] public partial VerificationField<BindingList<Vue_Adresse_Entreprise_List>> Adresse_Entreprises { get; set => field = value; }
        /// <summary>
        /// L'adresse sélectionnée dans la liste
        /// </summary>
        [Reactive] public partial Vue_Adresse_Entreprise_List Adresse_Entreprises_Selected { get; set => field = value; }
        /// <summary>
        /// Adresse supprimées dans la liste
        /// </summary>
        [Reactive] public List<Vue_Adresse_Entreprise_List> Adresse_Entreprises_Removed { get; set; }
        /// <summary>
        /// Lsite des adresses à mettre à jours
        /// </summary>
        [Reactive] public List<Vue_Adresse_Entreprise_List> Adresse_Entreprises_Updated { get; set; }

        /// <summary>
        /// Liste des informations bancaires
        /// </summary>
        [Reactive] public VerificationField<BindingList<Vue_Informations_Bancaire_Entreprise_List>> Informations_Bancaires { get; set; }
        /// <summary>
        /// L'information bancaire sélectionnée dans la liste
        /// </summary>
        [Reactive] public Vue_Informations_Bancaire_Entreprise_List Informations_Bancaires_Selected { get; set; }
        /// <summary>
        /// Informations bancaires supprimées dans la liste
        /// </summary>
        [Reactive] public List<Vue_Informations_Bancaire_Entreprise_List> Informations_Bancaires_Removed { get; set; }
        /// <summary>
        /// Liste des informations bancaires à mettre à jours
        /// </summary>
        [Reactive] public List<Vue_Informations_Bancaire_Entreprise_List> Informations_Bancaires_Updated { get; set; }
        /// <summary>
        /// Lsite des groupes associés à l'entreprise
        /// </summary>
        [Reactive] public BindingList<GroupeItemViewModel> List_Groupes { get; set; }
        /// <summary>
        /// Le groupe sélectionné dans la liste
        /// </summary>
        [Reactive] public GroupeItemViewModel Groupe_Selectionne { get; set; }
        /// <summary>
        /// Groups removed from List_Groupes. This is a plain List, so [Reactive] raises a change
        /// only when the property itself is reassigned. Adding or removing items here notifies
        /// nothing.
        /// </summary>
        [Reactive] public List<GroupeItemViewModel> ListGroupes_Supprimes { get; set; }
        /// <summary>
        /// Choices for Statut. The element type matches what Statut holds, so an item of this list
        /// can be assigned to it. As with ListGroupes_Supprimes, changing the contents raises no
        /// notification.
        /// </summary>
        [Reactive] public List<Vue_Statut_List> List_Statut { get; set; }
        /// <summary>
        /// Choices for Etat_Entreprise. The element type matches what Etat_Entreprise holds. Only
        /// reassigning the whole list notifies the view.
        /// </summary>
        [Reactive] public List<Vue_Etat_Entreprise_List> List_Etat_Entreprise { get; set; }
        /// <summary>
        /// 1 Pour livraison sous 72h
        /// </summary>
        [Reactive] public VerificationField<bool> Client_Livraison_72H { get; set; }
        /// <summary>
        /// Flag for a prospect rather than an established customer.
        /// </summary>
        [Reactive] public VerificationField<bool> Client_Prospect { get; set; }
        /// <summary>
        /// Customer code, kept as a string.
        /// </summary>
        [Reactive] public VerificationField<string> Client_Code { get; set; }
        /// <summary>
        /// Customer blocking flag.
        /// </summary>
        [Reactive] public VerificationField<bool> Client_Bloque { get; set; }
        /// <summary>
        /// 1 pour Impression des demandes de facturation
        /// </summary>
        [Reactive] public VerificationField<bool> Client_Impression_Facture { get; set; }
        /// <summary>
        /// Nb de copie demandée lors de l'édition.
        /// </summary>
        [Reactive] public VerificationField<int?> Client_Nb_Facture_Edition { get; set; }
        #endregion
    }
}
