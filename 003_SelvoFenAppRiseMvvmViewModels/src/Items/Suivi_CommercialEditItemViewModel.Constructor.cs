using SelvoFen.Entities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Suivi_CommercialEditItemViewModel
    {
        /// <summary>
        /// A new follow-up (the appointments page prefills it after loading).
        /// </summary>
        public Suivi_CommercialEditItemViewModel() : this((Suivi_Commercial)null)
        {
        }

        /// <summary>
        /// The item and module identifier, the entity's edit titles and every verification field
        /// created; EndConstructor is called by the constructors that chain here.
        /// </summary>
        public Suivi_CommercialEditItemViewModel(Suivi_Commercial item, string identifierFromAnotherModule)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Suivi_Commercial_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Suivi_Commercial_Edit_Title_Update, x => x?.Nom_Evenement, identifierFromAnotherModule)
        {
            Identifiant = new();
            APPOINTMENT_LAPS = new();
            Nom_Evenement = new();
            Commentaire = new();
            Date_Evenement = new();
            Entreprise = new();
            Type_Evenement = new();
            MappedInformation_Salaries_Dynamique = new();
            MappedInformation_Contacts_Dynamique = new();
            Prospect = new();
            RDV_Fournisseur = new();
            Stat_InclureStatistiques = new();
            Stat_Date_Debut = new();
            Stat_Date_Fin = new();
            Stat_StatRHD = new();
            Stat_Refresh = new();
            Stat_Refresh_Nb_Jrs = new();
            Date_Relance = new();
            Prise_Note = new();
            Compte_Rendu = new();
            Relance = new();
            Multi_Site = new();
            Adresse_Prospect = new();
            Salaries = new();
            Contacts = new();
            ListContact_Prospect_Supprimes = new();
        }
    }
}
