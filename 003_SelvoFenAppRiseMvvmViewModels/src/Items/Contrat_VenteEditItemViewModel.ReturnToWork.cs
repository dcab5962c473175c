using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The contract as the 'Return to Work' update (Contrats_VentePageViewModel.MAJRepContratAsync)
    /// reads it, joined to the editor's own fields.
    /// </summary>
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        /// <summary>
        /// The contract's versions: one row per version holding lines (1 to 10), each the contract's
        /// row with the version's number and lines.
        /// </summary>
        public VerificationField<BindingList<Vue_Contrat_Vente_List_Extended>> Versions
        {
            get
            {
                var lists = new[] { Details_Version1, Details_Version2, Details_Version3, Details_Version4, Details_Version5,
                    Details_Version6, Details_Version7, Details_Version8, Details_Version9, Details_Version10 };
                var versions = new BindingList<Vue_Contrat_Vente_List_Extended>();
                for (int i = 0; i < lists.Length; i++)
                {
                    if (AssociatedItem == null || !(lists[i]?.Value?.Any() ?? false))
                        continue;
                    var version = new Vue_Contrat_Vente_List_Extended().SetProperties(AssociatedItem);
                    version.NumeroVersion = i + 1;
                    version.Details_Version1.Value = lists[i].Value;
                    versions.Add(version);
                }
                return new VerificationField<BindingList<Vue_Contrat_Vente_List_Extended>>(versions);
            }
        }

        /// <summary>
        /// The contract's delivery address (Adresse_Entreprise); it names no contact. Null while no
        /// address is chosen.
        /// </summary>
        public Adresse_Contact SelectedClientAdresseLivraison
        {
            get
            {
                if (Adresse_Entreprise?.Value == null)
                    return null;
                return new Adresse_Contact() { Adresse = new Vue_Adresse_List().SetProperties(Adresse_Entreprise.Value) };
            }
        }

        /// <summary>
        /// The account of the contract: its client's code. Null while no client is chosen.
        /// </summary>
        public Account_Description AccountDescription
        {
            get
            {
                if (Client?.Value == null)
                    return null;
                return new Account_Description() { Compte = Client.Value.Code };
            }
        }

        /// <summary>
        /// The contract's status (Statut_Contrat).
        /// </summary>
        public Statut_Contrat SelectedStatut
        {
            get
            {
                return Statut_Contrat?.Value;
            }
            set
            {
                Statut_Contrat.Value = value as Vue_Statut_Contrat_List ?? List_Statut_Contrat?.FirstOrDefault(x => x.Identifiant == value?.Identifiant);
            }
        }

        /// <summary>
        /// The label of the contract's status; setting it selects the status of that label.
        /// </summary>
        public string SelectedStatutText
        {
            get
            {
                return Statut_Contrat?.Value?.Libelle;
            }
            set
            {
                Statut_Contrat.Value = List_Statut_Contrat?.FirstOrDefault(x => x.Libelle == value);
            }
        }

        /// <summary>
        /// The contract's number.
        /// </summary>
        public string NumeroText
        {
            get
            {
                return Numero?.Value;
            }
        }

        /// <summary>
        /// The contract's currency (Devise).
        /// </summary>
        public Devise SelectedDevise
        {
            get
            {
                return Devise?.Value;
            }
        }

        private AppCultureViewModel appViewModelCurrent;

        /// <summary>
        /// The culture the application shows numbers in.
        /// </summary>
        public AppCultureViewModel AppViewModelCurrent
        {
            get
            {
                return appViewModelCurrent ??= new AppCultureViewModel();
            }
        }
    }
}
