using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The complaint as the credit-note generation of ReclamationEditItemViewModel.Fields works on it
    /// (Value): its number and client, the credit notes made from it and their exported lines.
    /// </summary>
    public partial class ReclamationEditItemViewModel
    {
        private Reclamation_Rise _value;

        public Reclamation_Rise Value => _value ??= new Reclamation_Rise(this);

        /// <summary>
        /// Saves the complaint's credit notes and exported lines (see Reclamation_Rise).
        /// </summary>
        public Task SaveRisesToDataBase(bool lignesSeulement = false)
        {
            return Value.SaveRisesToDataBase(lignesSeulement);
        }

        /// <summary>
        /// Whether the generation may go on: not while the form holds unsaved changes.
        /// </summary>
        public bool TestChangesItem(bool testClient, bool testFournisseur, bool testChanges, bool testTransporteur)
        {
            return !(testChanges && HasChanges);
        }

        /// <summary>
        /// Saves the form when it holds changes; true when nothing is left unsaved.
        /// </summary>
        public async Task<bool> TryCloseAndSaveAsync()
        {
            if (!HasChanges)
                return true;
            var result = await SaveAsync();
            return result.Item1;
        }
    }

    /// <summary>
    /// Sub-entities a complaint creates credit notes and invoices for.
    /// </summary>
    public enum CodeSousEntityDataList
    {
        Avoir_Retour_Client = 1,
        Avoir_Client = 2,
        Facture_Client = 3,
    }

    public class Reclamation_Rise
    {
        private readonly ReclamationEditItemViewModel edit;

        public Reclamation_Rise(ReclamationEditItemViewModel edit)
        {
            this.edit = edit;
        }

        public string NUMERO => edit.Numero?.Value;

        public long? ID_CLIENT => edit.Client?.Value?.Identifiant;

        public List<Avoir> Avoirs { get; } = new List<Avoir>();

        public List<Commandes_Avoir_Contenu_Rise> Commandes_Avoir_Contenu_Rises { get; } = new List<Commandes_Avoir_Contenu_Rise>();

        /// <summary>
        /// Set when the status below is to be saved.
        /// </summary>
        public bool CHANGE_STATUS { get; set; }

        public string STATUT_DETAIL { get; set; }

        public DateTime? STATUT_DETAIL_MODIF { get; set; }

        /// <summary>
        /// Adds a new credit note of the sub-entity, in the article base, linked to the complaint.
        /// </summary>
        public async Task GetSousEntityByEnumAdd(CodeSousEntityDataList sousEntity)
        {
            Avoirs.Add(new Avoir()
            {
                ID_SOUS_ENTITY = (int)sousEntity,
                CODE_BASE = SelvoFen.Entities.Constants.Constantes.BASEARTICLES.ToString(),
                Reclamation = edit.Identifiant?.Value,
                Categorie_Avoir = edit.Categorie_Avoir?.Value?.Identifiant ?? 0,
                Sous_Categorie_Avoir = edit.Sous_Categorie_Avoir?.Value?.Identifiant,
            });
            await Task.CompletedTask;
        }

        /// <summary>
        /// The credit note of that identifier and base, with its client, supplier and lines.
        /// </summary>
        public Avoir_Rise GetAvoir(long id, string codeBase)
        {
            var avoir = Avoirs.FirstOrDefault(x => x.ID == id && x.CODE_BASE == codeBase);
            return avoir == null ? null : new Avoir_Rise(avoir, edit);
        }

        /// <summary>
        /// Keeps the credit note's file name with the credit notes of that base.
        /// </summary>
        public async Task SaveAvoirFileFTP(string codeBase, string fichierName)
        {
            foreach (var avoir in Avoirs.Where(x => x.CODE_BASE == codeBase))
                avoir.Commentaire = fichierName;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Adds or updates the credit notes, adds the exported lines not saved yet and, when asked,
        /// writes the status on the complaint.
        /// </summary>
        public async Task SaveRisesToDataBase(bool lignesSeulement = false)
        {
            if (!lignesSeulement)
            {
                foreach (var avoir in Avoirs)
                {
                    var result = avoir.Identifiant == 0
                        ? await DataAccessService.Current.AvoirDataStore.AddEntityAsync(avoir)
                        : await DataAccessService.Current.AvoirDataStore.UpdateEntityAsync(avoir);
                    if (result.Item1)
                        avoir.Identifiant = result.Item2;
                }
            }

            var lignes = new BaseDataStoreCloud<Commandes_Avoir_Contenu_Rise, Commandes_Avoir_Contenu_Rise>(nameof(Commandes_Avoir_Contenu_Rise), x => x.Identifiant);
            foreach (var ligne in Commandes_Avoir_Contenu_Rises.Where(x => x.Identifiant == 0))
            {
                var result = await lignes.AddEntityAsync(ligne);
                if (result.Item1)
                    ligne.Identifiant = result.Item2;
            }

            // The status change closes the complaint for the client at the date given.
            if (CHANGE_STATUS)
            {
                edit.Clos_Client.Value = true;
                edit.Date_Cloture_Client.Value = STATUT_DETAIL_MODIF ?? DateTime.Now;
                CHANGE_STATUS = false;
                await edit.SaveAsync();
            }
        }
    }

    /// <summary>
    /// A credit note of the complaint with what its inventory and its file are made of: the
    /// complaint's client, supplier, category and lines.
    /// </summary>
    public class Avoir_Rise
    {
        private readonly Avoir avoir;
        private readonly ReclamationEditItemViewModel edit;

        public Avoir_Rise(Avoir avoir, ReclamationEditItemViewModel edit)
        {
            this.avoir = avoir;
            this.edit = edit;
            Avoir_Contenus = (edit.Reclamation_Contenus?.ToList() ?? new List<Reclamation_ContenuItemViewModel>())
                .Select(x => new Avoir_Contenu_Rise()
                {
                    ID = x.Identifiant,
                    CODE_ARTICLE = x.Article?.Code_Article,
                    DESIGNATION_ARTICLE = x.Article?.Libelle_Long ?? string.Empty,
                    QUANTITE_LIVRE = x.Quantite_Reclamee,
                    QUANTITE_RECU = x.Quantite_Retour,
                    PRIX_VENTE_HT = x.Prix_Reclame,
                }).ToList();
        }

        public string TYPE_INVENTAIRE => avoir.TYPE_AVOIR;
        public string CODE => avoir.Numero;
        public string CODE_CLIENT => edit.Client?.Value?.MappedInformation_Code_Entreprise;
        public string INTITULE_CLIENT => edit.Client?.Value?.Raison_Sociale;
        public string CODE_FOURNISSEUR => edit.Fournisseur?.Value?.Code;
        public string INTITULE_FOURNISSEUR => edit.Fournisseur?.Value?.Raison_Sociale;
        public string CATEGORIE_RETOUR => edit.Categorie_Avoir?.Value?.Libelle;
        public string TYPE_AVOIR => avoir.TYPE_AVOIR;

        public List<Avoir_Contenu_Rise> Avoir_Contenus { get; }

        /// <summary>
        /// The inventory of the returned goods: fails when there is no line to take back.
        /// </summary>
        public async Task<Tuple<bool, string>> GenererInventaire_Client(string typeInventaire, bool avecPalettes, bool avecLots, string depot)
        {
            await Task.CompletedTask;
            return Avoir_Contenus.Any()
                ? new Tuple<bool, string>(true, string.Empty)
                : new Tuple<bool, string>(false, "Aucune ligne à reprendre sur la réclamation " + edit.Numero?.Value);
        }

        /// <summary>
        /// File of the credit note for that report, written by the report file service.
        /// </summary>
        public string GetFichiersListes(string nomEtat, IStateDataFileService etatDataFileService, string suffixe)
        {
            return etatDataFileService.GetFileName(nomEtat, avoir.Numero ?? avoir.Identifiant.ToString(), suffixe);
        }
    }

    /// <summary>
    /// A line of a credit note as its inventory export reads it.
    /// </summary>
    public class Avoir_Contenu_Rise
    {
        public long ID { get; set; }
        public string CODE_ARTICLE { get; set; }
        public string DESIGNATION_ARTICLE { get; set; }
        public double? QUANTITE_LIVRE { get; set; }
        public double? QUANTITE_RECU { get; set; }
        public double? PRIX_ACHAT_HT { get; set; } = 0;
        public double? PRIX_VENTE_HT { get; set; }
        public double? PRIX_MARGE { get; set; } = 0;
        public double? PRIX_PALLETTE { get; set; } = 0;
        public double? PRIX_UL { get; set; } = 0;
    }
}
