using System;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities_Lists_Light;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The fields that the article form's reactions (piece Initialization, Initialize_4) set and that no other
    /// piece declares; each field object stands from construction on, as the form's other fields.
    /// </summary>
    public partial class ArticleEditItemViewModel
    {
        /// <summary>
        /// True when the sales unit is the consumer unit (code "UC").
        /// </summary>
        [Reactive] public bool IsPCB_UVC { get; set; }

        /// <summary>
        /// Purchase price over Total_I; null when Total_I is empty or zero.
        /// </summary>
        [Reactive] public double? Ecotaxe_Ramenee { get; set; }

        /// <summary>
        /// Cumulated Total_I less the margin; null when either is empty.
        /// </summary>
        [Reactive] public double? PVC_Ramene { get; set; }

        public VerificationField<DateTime?> Date_Controle_Etiquette { get; } = new();
        public VerificationField<DateTime?> Date_Validation { get; } = new();
        public VerificationField<DateTime?> Date_ContreValidation_FT { get; } = new();
        public VerificationField<double?> Port_Fournisseur_Direct { get; } = new();
        public VerificationField<Vue_Article_List_Light> Article_Principal_Facturable { get; } = new();
        public VerificationField<int?> MType_Remise { get; } = new();
        public VerificationField<int?> MType_Pourcent_Remise { get; } = new();
        public VerificationField<string> Number_Certificat_RSPO { get; } = new();

        /// <summary>
        /// Price-import candidate and the referent article's purchase price and share of Total_I:
        /// locked until the pricing sector is chosen (piece Initialization unlocks them then).
        /// </summary>
        public VerificationField<bool?> Candidat_Import_Tarif { get; } = new() { IsLocked = true };
        public VerificationField<double?> Article_Referent_Prix_Achat { get; } = new() { IsLocked = true };
        public VerificationField<double?> Article_Referent_Pourcent_Total_I { get; } = new() { IsLocked = true };
    }
}
