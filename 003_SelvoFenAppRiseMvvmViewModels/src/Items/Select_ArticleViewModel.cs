using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The articles the user selected to add to the sales contract being edited, with the values
    /// chosen for each. Contrat_VenteEditItemViewModel.AddArticleCommand builds one line per
    /// selected article, then clears Current.
    /// </summary>
    public class Select_ArticleViewModel : ReactiveObject
    {
        /// <summary>
        /// The selection in progress; null when none is made.
        /// </summary>
        public static Select_ArticleViewModel Current { get; set; }

        [Reactive] public List<Article_Selection> Articles_Selected { get; set; } = new List<Article_Selection>();

        /// <summary>
        /// One selected article and the values chosen for its contract line.
        /// </summary>
        public class Article_Selection : ReactiveObject
        {
            [Reactive] public VerificationField<Vue_Article_List> Article { get; set; } = new VerificationField<Vue_Article_List>();
            /// <summary>
            /// The line always takes the Rouen recovery (not a manual one).
            /// </summary>
            [Reactive] public VerificationField<bool> AlwaysUseVilleRouen { get; set; } = new VerificationField<bool>();
            /// <summary>
            /// A grammage chosen here overrides the article's own grammage.
            /// </summary>
            [Reactive] public VerificationField<decimal?> MyGrammage { get; set; } = new VerificationField<decimal?>();
            [Reactive] public VerificationField<string> Remarque { get; set; } = new VerificationField<string>();
            [Reactive] public VerificationField<DateTime?> Tarif_Ferme_Depuis { get; set; } = new VerificationField<DateTime?>();
            [Reactive] public VerificationField<DateTime?> Tarif_Ferme_Jusqua { get; set; } = new VerificationField<DateTime?>();
            [Reactive] public VerificationField<string> AnFrFilter { get; set; } = new VerificationField<string>();
            [Reactive] public VerificationField<string> FamilleFilter { get; set; } = new VerificationField<string>();
            [Reactive] public VerificationField<string> CooperativeFilter { get; set; } = new VerificationField<string>();
            /// <summary>
            /// The FAF chosen for the line; when null the default FAF applies.
            /// </summary>
            [Reactive] public VerificationField<Vue_FAF_List> Type_Faf { get; set; } = new VerificationField<Vue_FAF_List>();
            [Reactive] public VerificationField<bool> By_Palox { get; set; } = new VerificationField<bool>();
        }
    }
}
