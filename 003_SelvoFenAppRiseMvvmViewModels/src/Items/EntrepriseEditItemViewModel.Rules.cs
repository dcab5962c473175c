using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Fields of the company form that its rules (RegisterPropertiesValidation) and column
    /// attributes name: the sales assistant, the start of validity, the factoring choice and the
    /// accounting boost options; item is the company being edited.
    /// </summary>
    public partial class EntrepriseEditItemViewModel
    {
        private Entreprise item => AssociatedItem;

        [Reactive] public Verifications.VerificationField<Vue_Salarie_List> Client_Salarie_Aide_Commercial { get; set; } = new Verifications.VerificationField<Vue_Salarie_List>();

        [Reactive] public Verifications.VerificationField<DateTime?> Date_Debut_Validite { get; set; } = new Verifications.VerificationField<DateTime?>();

        [Reactive] public Verifications.VerificationField<bool?> Client_Affacturage { get; set; } = new Verifications.VerificationField<bool?>();

        [Reactive] public DateTime? Client_Date_Bascule_Commercial { get; set; }

        [Reactive] public List<Boost> Client_Boost { get; set; } = new List<Boost>();
    }
}
