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
        /// Each property here raises PropertyChanged only when the assigned value differs from the
        /// current one by default equality. Assigning an equal value raises nothing. Null credit
        /// insurance is a separate state from 0.
        /// </summary>
        [ReactiveAttribute]
        public partial Verifications.VerificationField<System.Nullable<double>> Client_Assurance_Credit { get => bchv; set => this.RaiseAndSetIfChanged(ref bchv, value); }

        /// <summary>
        /// Null means no default coefficient is set, and 0 is a real value, so the two must not be
        /// treated alike.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Coefficient_habillage_prix_defaut { get => bchw; set => this.RaiseAndSetIfChanged(ref bchw, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Bulletin_Analyse { get => bchx; set => this.RaiseAndSetIfChanged(ref bchx, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Mauvais_Payeur { get => bchy; set => this.RaiseAndSetIfChanged(ref bchy, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Forfait_Transport { get => bchz; set => this.RaiseAndSetIfChanged(ref bchz, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Compte_Payeur { get => bcia; set => this.RaiseAndSetIfChanged(ref bcia, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Commentaire { get => bcib; set => this.RaiseAndSetIfChanged(ref bcib, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Commentaire_Facture { get => bcic; set => this.RaiseAndSetIfChanged(ref bcic, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Commentaire_BA { get => bcid; set => this.RaiseAndSetIfChanged(ref bcid, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Code_Groupement { get => bcie; set => this.RaiseAndSetIfChanged(ref bcie, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Objet_Facture_Client { get => bcif; set => this.RaiseAndSetIfChanged(ref bcif, value); }

        /// <summary>
        /// Null means the date has not been set, and the other nullable dates in this class follow
        /// the same rule.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<System.DateTime>> Date_Passage_Prospect_Client { get => bcig; set => this.RaiseAndSetIfChanged(ref bcig, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Gratuite { get => bcih; set => this.RaiseAndSetIfChanged(ref bcih, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_ForceProforma { get => bcii; set => this.RaiseAndSetIfChanged(ref bcii, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Blocage_Si_Facture_Non_Payee { get => bcij; set => this.RaiseAndSetIfChanged(ref bcij, value); }

        /// <summary>
        /// This is a plain list, not a VerificationField, so it carries no verification state and
        /// notifies only when a different list instance is assigned. The chosen value is held as a
        /// string in Client_Dep_Client_Force.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<System.String> Client_List_Dep_Client_Force { get => bcik; set => this.RaiseAndSetIfChanged(ref bcik, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<System.DateTime>> Client_Date_Desarchivage { get => bcil; set => this.RaiseAndSetIfChanged(ref bcil, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<System.DateTime>> Client_Date_Rep { get => bcim; set => this.RaiseAndSetIfChanged(ref bcim, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_IsRepable { get => bcin; set => this.RaiseAndSetIfChanged(ref bcin, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_IsRepableButNotFacturable { get => bcio; set => this.RaiseAndSetIfChanged(ref bcio, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Export { get => bcip; set => this.RaiseAndSetIfChanged(ref bcip, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Generer_Tarif { get => bciq; set => this.RaiseAndSetIfChanged(ref bciq, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Generer_Tarif_Centrale { get => bcir; set => this.RaiseAndSetIfChanged(ref bcir, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.String> Client_Dep_Client_Force { get => bcis; set => this.RaiseAndSetIfChanged(ref bcis, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Depart { get => bcit; set => this.RaiseAndSetIfChanged(ref bcit, value); }

        /// <summary>
        /// This is the first of the Franco flags. Each one pairs with the Client_Transport property
        /// of the same suffix.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco1 { get => bciu; set => this.RaiseAndSetIfChanged(ref bciu, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco2 { get => bciv; set => this.RaiseAndSetIfChanged(ref bciv, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco5 { get => bciw; set => this.RaiseAndSetIfChanged(ref bciw, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco8 { get => bcix; set => this.RaiseAndSetIfChanged(ref bcix, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco10 { get => bciy; set => this.RaiseAndSetIfChanged(ref bciy, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco13 { get => bciz; set => this.RaiseAndSetIfChanged(ref bciz, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco15 { get => bcja; set => this.RaiseAndSetIfChanged(ref bcja, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Boolean> Client_Franco21 { get => bcjb; set => this.RaiseAndSetIfChanged(ref bcjb, value); }

        /// <summary>
        /// The transport costs use the same suffixes as the Franco flags above: 1, 2, 5, 8, 10, 13,
        /// 15 and 21. A band added to or removed from one set needs its counterpart in the other.
        /// Null means no cost entered, which differs from a cost of 0.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport1 { get => bcjc; set => this.RaiseAndSetIfChanged(ref bcjc, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport2 { get => bcjd; set => this.RaiseAndSetIfChanged(ref bcjd, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport5 { get => bcje; set => this.RaiseAndSetIfChanged(ref bcje, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport8 { get => bcjf; set => this.RaiseAndSetIfChanged(ref bcjf, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport10 { get => bcjg; set => this.RaiseAndSetIfChanged(ref bcjg, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport13 { get => bcjh; set => this.RaiseAndSetIfChanged(ref bcjh, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport15 { get => bcji; set => this.RaiseAndSetIfChanged(ref bcji, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<System.Nullable<double>> Client_Transport21 { get => bcjj; set => this.RaiseAndSetIfChanged(ref bcjj, value); }

        /// <summary>
        /// The selected item has the element type of Client_List_Salarie_Representant, so values
        /// offered by that list can be assigned here directly.
        /// </summary>
        [ReactiveAttribute]
        public partial Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_Salarie_Representant { get => bcjk; set => this.RaiseAndSetIfChanged(ref bcjk, value); }

        /// <summary>
        /// This has the same type as Client_Salarie_Representant but sits outside the verification
        /// wrapper, so it holds no verification state of its own.
        /// </summary>
        [ReactiveAttribute]
        public SelvoFen.Entities_Lists.Vue_Salarie_List Client_Salarie_Representant_Init { get => bcjl; set => this.RaiseAndSetIfChanged(ref bcjl, value); }

        /// <summary>
        /// This plain nullable date carries no verification state, and null means no date is set.
        /// </summary>
        [ReactiveAttribute]
        public System.Nullable<System.DateTime> Date_Bascule_Commercial { get => bcjm; set => this.RaiseAndSetIfChanged(ref bcjm, value); }

        /// <summary>
        /// The selected item has the element type of Client_List_Salarie_ADV.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_Salarie_ADV { get => bcjn; set => this.RaiseAndSetIfChanged(ref bcjn, value); }

        /// <summary>
        /// The selected item has the element type of Client_List_Secteur.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Secteur_List> Client_Secteur { get => bcjo; set => this.RaiseAndSetIfChanged(ref bcjo, value); }

        /// <summary>
        /// The selected item has the element type of Client_List_Taux_TVA.
        /// </summary>
        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> Client_Taux_TVA { get => bcjp; set => this.RaiseAndSetIfChanged(ref bcjp, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Mode_Reglement_List> Client_Mode_Reglement { get => bcjq; set => this.RaiseAndSetIfChanged(ref bcjq, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Delai_Reglement_List> Client_Delai_Reglement { get => bcjr; set => this.RaiseAndSetIfChanged(ref bcjr, value); }

        [ReactiveAttribute]
        public Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Type_Client_List> Client_Type_Client { get => bcjs; set => this.RaiseAndSetIfChanged(ref bcjs, value); }

        /// <summary>
        /// RaiseAndSetIfChanged compares a List&lt;T&gt; by reference, so adding or removing
        /// entries in the current list raises no change notification. Assign a new list for bound
        /// choices to refresh. The same holds for every list property in this class.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_List_Salarie_Representant { get => bcjt; set => this.RaiseAndSetIfChanged(ref bcjt, value); }

        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> Client_List_Salarie_ADV { get => bcju; set => this.RaiseAndSetIfChanged(ref bcju, value); }

        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Secteur_List> Client_List_Secteur { get => bcjv; set => this.RaiseAndSetIfChanged(ref bcjv, value); }

        [ReactiveAttribute]
        public System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> Client_List_Taux_TVA { get => bcjw; set => this.RaiseAndSetIfChanged(ref bcjw, value); }

        /// <summary>
        /// These are the strings offered for Client_Compte_Payeur, which stores the choice as a
        /// plain string rather than as a list item.
        /// </summary>
        [ReactiveAttribute]
        public System.Collections.Generic.List<System.String> Client_List_Compte_Payeur { get => bcjx; set => this.RaiseAndSetIfChanged(ref bcjx, value); }
        #endregion
#pragma warning restore 1591
    }
}
