/*
 * Exposes the client-related fields of an Entreprise as bindable properties of its edit view
 * model. Every setter goes through ReactiveUI's RaiseAndSetIfChanged, which stores the new value
 * and raises PropertyChanged only when the default equality comparer finds it different from the
 * current one. Most values are wrapped in Verifications.VerificationField<T>, and a few are bare
 * values or lists. The properties share no logic and need no call order, so the UI can bind to any
 * of them independently.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using ReactiveUI;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Runtime.CompilerServices;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>View model for items of type <see cref="SelvoFen.Entities.Entreprise"/></summary>
    public partial class EntrepriseEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Entreprise>
    {
#pragma warning disable 1591

        #region properties
        /// <summary>
        /// Marked partial, so the accessors written here are its implementation. The wrapped
        /// double? can hold null, which is a different value from 0, so an empty entry and a zero
        /// entry trigger separate change notifications.
        /// </summary>
        [ReactiveAttribute]
        public partial Verifications.VerificationField<System.Nullable<double>> Client_Assurance_Credit { get => _Client_Assurance_Credit; set => this.RaiseAndSetIfChanged(ref _Client_Assurance_Credit, value); }

        /// <summary>
        /// Wraps a nullable double like Client_Assurance_Credit, so null and 0 are distinct values
        /// here as well.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Coefficient_habillage_prix_defaut { get => _Client_Coefficient_habillage_prix_defaut; set => this.RaiseAndSetIfChanged(ref _Client_Coefficient_habillage_prix_defaut, value); }

        /// <summary>
        /// The wrapped type is a non-nullable bool, so it always holds true or false and has no
        /// separate unset state; its default is false.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Bulletin_Analyse { get => _Client_Bulletin_Analyse; set => this.RaiseAndSetIfChanged(ref _Client_Bulletin_Analyse, value); }

        /// <summary>
        /// Like the other setters, this raises PropertyChanged only when the new VerificationField
        /// is not equal to the current one, so assigning the same instance again is silent.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Mauvais_Payeur { get => _Client_Mauvais_Payeur; set => this.RaiseAndSetIfChanged(ref _Client_Mauvais_Payeur, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Forfait_Transport { get => _Client_Forfait_Transport; set => this.RaiseAndSetIfChanged(ref _Client_Forfait_Transport, value); }

        /// <summary>
        /// Holds a single string, and its element type matches Client_List_Compte_Payeur, which
        /// holds a list of strings.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Compte_Payeur { get => _Client_Compte_Payeur; set => this.RaiseAndSetIfChanged(ref _Client_Compte_Payeur, value); }

        /// <summary>
        /// The three comment properties that follow are independent string fields, and each raises
        /// its own notification when its wrapper changes.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Commentaire { get => _Client_Commentaire; set => this.RaiseAndSetIfChanged(ref _Client_Commentaire, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Commentaire_Facture { get => _Client_Commentaire_Facture; set => this.RaiseAndSetIfChanged(ref _Client_Commentaire_Facture, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Commentaire_BA { get => _Client_Commentaire_BA; set => this.RaiseAndSetIfChanged(ref _Client_Commentaire_BA, value); }

        /// <summary>
        /// A wrapped string, compared through the wrapper's equality rather than the string's own.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Code_Groupement { get => _Client_Code_Groupement; set => this.RaiseAndSetIfChanged(ref _Client_Code_Groupement, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Objet_Facture_Client { get => _Client_Objet_Facture_Client; set => this.RaiseAndSetIfChanged(ref _Client_Objet_Facture_Client, value); }

        /// <summary>
        /// The wrapped DateTime? allows null, so a date can be absent without a placeholder value.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<System.DateTime>> Date_Passage_Prospect_Client { get => _Date_Passage_Prospect_Client; set => this.RaiseAndSetIfChanged(ref _Date_Passage_Prospect_Client, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Gratuite { get => _Client_Gratuite; set => this.RaiseAndSetIfChanged(ref _Client_Gratuite, value); }

        /// <summary>
        /// A separate bool flag with its own change notification, unlinked in this class to
        /// Client_Gratuite or Client_Blocage_Si_Facture_Non_Payee.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_ForceProforma { get => _Client_ForceProforma; set => this.RaiseAndSetIfChanged(ref _Client_ForceProforma, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Blocage_Si_Facture_Non_Payee { get => _Client_Blocage_Si_Facture_Non_Payee; set => this.RaiseAndSetIfChanged(ref _Client_Blocage_Si_Facture_Non_Payee, value); }

        /// <summary>
        /// A bare List&lt;string&gt; with no VerificationField wrapper. List&lt;T&gt; uses
        /// reference equality, so only assigning a different list instance raises PropertyChanged,
        /// while adding to or removing from the current list raises nothing through this property.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<System.String> Client_List_Dep_Client_Force { get => _Client_List_Dep_Client_Force; set => this.RaiseAndSetIfChanged(ref _Client_List_Dep_Client_Force, value); }

        /// <summary>
        /// A wrapped nullable date that changes independently of Client_Date_Rep below.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<System.DateTime>> Client_Date_Desarchivage { get => _Client_Date_Desarchivage; set => this.RaiseAndSetIfChanged(ref _Client_Date_Desarchivage, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<System.DateTime>> Client_Date_Rep { get => _Client_Date_Rep; set => this.RaiseAndSetIfChanged(ref _Client_Date_Rep, value); }

        /// <summary>
        /// The two Repable flags are separate properties, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_IsRepable { get => _Client_IsRepable; set => this.RaiseAndSetIfChanged(ref _Client_IsRepable, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_IsRepableButNotFacturable { get => _Client_IsRepableButNotFacturable; set => this.RaiseAndSetIfChanged(ref _Client_IsRepableButNotFacturable, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Export { get => _Client_Export; set => this.RaiseAndSetIfChanged(ref _Client_Export, value); }

        /// <summary>
        /// The two Generer_Tarif flags are stored and notified independently.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Generer_Tarif { get => _Client_Generer_Tarif; set => this.RaiseAndSetIfChanged(ref _Client_Generer_Tarif, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Generer_Tarif_Centrale { get => _Client_Generer_Tarif_Centrale; set => this.RaiseAndSetIfChanged(ref _Client_Generer_Tarif_Centrale, value); }

        /// <summary>
        /// A single wrapped string, while Client_List_Dep_Client_Force holds a bare list of strings
        /// of the same element type.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Dep_Client_Force { get => _Client_Dep_Client_Force; set => this.RaiseAndSetIfChanged(ref _Client_Dep_Client_Force, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Depart { get => _Client_Depart; set => this.RaiseAndSetIfChanged(ref _Client_Depart, value); }

        /// <summary>
        /// The Franco flags form a set of eight with the suffixes 1, 2, 5, 8, 10, 13, 15 and 21,
        /// the same eight suffixes the Client_Transport amounts use.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco1 { get => _Client_Franco1; set => this.RaiseAndSetIfChanged(ref _Client_Franco1, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco2 { get => _Client_Franco2; set => this.RaiseAndSetIfChanged(ref _Client_Franco2, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco5 { get => _Client_Franco5; set => this.RaiseAndSetIfChanged(ref _Client_Franco5, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco8 { get => _Client_Franco8; set => this.RaiseAndSetIfChanged(ref _Client_Franco8, value); }

        /// <summary>
        /// Part of the eight-member Franco set and follows the same setter pattern.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco10 { get => _Client_Franco10; set => this.RaiseAndSetIfChanged(ref _Client_Franco10, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco13 { get => _Client_Franco13; set => this.RaiseAndSetIfChanged(ref _Client_Franco13, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco15 { get => _Client_Franco15; set => this.RaiseAndSetIfChanged(ref _Client_Franco15, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco21 { get => _Client_Franco21; set => this.RaiseAndSetIfChanged(ref _Client_Franco21, value); }

        /// <summary>
        /// The Transport values are eight nullable doubles that share their suffixes with the
        /// Franco flags. Nothing in this class ties a Transport amount to its matching Franco flag.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport1 { get => _Client_Transport1; set => this.RaiseAndSetIfChanged(ref _Client_Transport1, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport2 { get => _Client_Transport2; set => this.RaiseAndSetIfChanged(ref _Client_Transport2, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport5 { get => _Client_Transport5; set => this.RaiseAndSetIfChanged(ref _Client_Transport5, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport8 { get => _Client_Transport8; set => this.RaiseAndSetIfChanged(ref _Client_Transport8, value); }

        /// <summary>
        /// A null amount is distinct from 0 here, as it is for every Transport property.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport10 { get => _Client_Transport10; set => this.RaiseAndSetIfChanged(ref _Client_Transport10, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport13 { get => _Client_Transport13; set => this.RaiseAndSetIfChanged(ref _Client_Transport13, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport15 { get => _Client_Transport15; set => this.RaiseAndSetIfChanged(ref _Client_Transport15, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport21 { get => _Client_Transport21; set => this.RaiseAndSetIfChanged(ref _Client_Transport21, value); }

        /// <summary>
        /// Marked partial, so these accessors are its implementation. It wraps a Vue_Salarie_List,
        /// the element type of Client_List_Salarie_Representant.
        /// </summary>
        [ReactiveAttribute]
        public partial Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_Salarie_Representant { get => _Client_Salarie_Representant; set => this.RaiseAndSetIfChanged(ref _Client_Salarie_Representant, value); }

        /// <summary>
        /// It shares its type with Client_Salarie_Representant but is not wrapped in a
        /// VerificationField, and the two are stored and notified separately.
        /// </summary>
        [ReactiveAttribute]
        public SelvoFen.Entities_Lists.Vue_Salarie_List Client_Salarie_Representant_Init { get => _Client_Salarie_Representant_Init; set => this.RaiseAndSetIfChanged(ref _Client_Salarie_Representant_Init, value); }

        /// <summary>
        /// A bare nullable date with no VerificationField wrapper, where null means no value.
        /// </summary>
        [ReactiveAttribute]
        public System.Nullable<System.DateTime> Date_Bascule_Commercial { get => _Date_Bascule_Commercial; set => this.RaiseAndSetIfChanged(ref _Date_Bascule_Commercial, value); }

        /// <summary>
        /// A wrapped Vue_Salarie_List whose type matches the elements of Client_List_Salarie_ADV.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_Salarie_ADV { get => _Client_Salarie_ADV; set => this.RaiseAndSetIfChanged(ref _Client_Salarie_ADV, value); }

        /// <summary>
        /// A wrapped Vue_Secteur_List, the element type of Client_List_Secteur.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Secteur_List> Client_Secteur { get => _Client_Secteur; set => this.RaiseAndSetIfChanged(ref _Client_Secteur, value); }

        /// <summary>
        /// A wrapped Vue_Taux_TVA_List, the element type of Client_List_Taux_TVA.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> Client_Taux_TVA { get => _Client_Taux_TVA; set => this.RaiseAndSetIfChanged(ref _Client_Taux_TVA, value); }

        /// <summary>
        /// The wrapped payment-mode and payment-delay entities have no matching list property in
        /// this class.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Mode_Reglement_List> Client_Mode_Reglement { get => _Client_Mode_Reglement; set => this.RaiseAndSetIfChanged(ref _Client_Mode_Reglement, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Delai_Reglement_List> Client_Delai_Reglement { get => _Client_Delai_Reglement; set => this.RaiseAndSetIfChanged(ref _Client_Delai_Reglement, value); }

        /// <summary>
        /// A wrapped Vue_Type_Client_List with no matching list property in this class.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Type_Client_List> Client_Type_Client { get => _Client_Type_Client; set => this.RaiseAndSetIfChanged(ref _Client_Type_Client, value); }

        /// <summary>
        /// A bare List&lt;T&gt; with reference equality, so the UI is notified only when a new list
        /// instance is assigned, not when the existing list is changed in place.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_List_Salarie_Representant { get => _Client_List_Salarie_Representant; set => this.RaiseAndSetIfChanged(ref _Client_List_Salarie_Representant, value); }

        /// <summary>
        /// This list and Client_List_Salarie_Representant share an element type but are separate
        /// instances, so replacing one does not affect the other.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_List_Salarie_ADV { get => _Client_List_Salarie_ADV; set => this.RaiseAndSetIfChanged(ref _Client_List_Salarie_ADV, value); }

        /// <summary>
        /// Notifies only when a different list instance is assigned, like the other list
        /// properties.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Secteur_List> Client_List_Secteur { get => _Client_List_Secteur; set => this.RaiseAndSetIfChanged(ref _Client_List_Secteur, value); }

        /// <summary>
        /// Holds Vue_Taux_TVA_List items, and in-place edits to this list raise no notification
        /// through this setter.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> Client_List_Taux_TVA { get => _Client_List_Taux_TVA; set => this.RaiseAndSetIfChanged(ref _Client_List_Taux_TVA, value); }

        /// <summary>
        /// The element type string matches the wrapped value type of Client_Compte_Payeur, and like
        /// the other lists it notifies only when a new instance is assigned.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<System.String> Client_List_Compte_Payeur { get => _Client_List_Compte_Payeur; set => this.RaiseAndSetIfChanged(ref _Client_List_Compte_Payeur, value); }
        #endregion
#pragma warning restore 1591
    }
}
