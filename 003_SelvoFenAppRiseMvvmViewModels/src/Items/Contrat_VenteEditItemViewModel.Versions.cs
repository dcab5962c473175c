using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members piece Commands (versions, article addition) names and no piece declares.
    /// </summary>
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        /// <summary>
        /// The contract's code: its Numero.
        /// </summary>
        public VerificationField<string> Code
        {
            get
            {
                return Numero;
            }
        }

        /// <summary>
        /// The contract's lines (those the line commands work on).
        /// </summary>
        public BindingList<Detail_Contrat_VenteItemViewModel> Contrat_Vente_Contenu
        {
            get
            {
                return Details.Value;
            }
        }

        private VerificationField<List<Detail_Contrat_VenteItemViewModel>> details_Removed;

        /// <summary>
        /// The removed lines (Details_Supprimes), deleted when the contract is saved.
        /// </summary>
        public VerificationField<List<Detail_Contrat_VenteItemViewModel>> Details_Removed
        {
            get
            {
                details_Removed ??= new VerificationField<List<Detail_Contrat_VenteItemViewModel>>();
                details_Removed.Value = Details_Supprimes;
                return details_Removed;
            }
        }

        /// <summary>
        /// The contract's FAF, added to the cost table of each line built for a transport.
        /// </summary>
        public VerificationField<Vue_FAF_List> Faf { get; set; } = new VerificationField<Vue_FAF_List>();

        /// <summary>
        /// The contract's cost table (name, (amount, total)): each row is copied, prefixed with
        /// "@", into the lines built for a transport; the "@Transport" rows make their cost price.
        /// </summary>
        public VerificationField<List<(string name, (decimal _, decimal total) Index)>> Tableau_Cout_Supplementaire { get; set; }
            = new VerificationField<List<(string name, (decimal _, decimal total) Index)>>(new List<(string name, (decimal _, decimal total) Index)>());

        private Code_TemplateManager templateManager;

        /// <summary>
        /// Gives the contract's code of each version.
        /// </summary>
        public Code_TemplateManager TemplateManager
        {
            get
            {
                return templateManager ??= new Code_TemplateManager(this);
            }
        }

        /// <summary>
        /// Adds the contract's "Retour" transport (a new row, stored with the contract).
        /// </summary>
        private async Task Add_RetourAsync()
        {
            await Task.Delay(0);
            Contrat_Vente_TransportItemViewModel retour = new Contrat_Vente_TransportItemViewModel();
            retour.Libelle.Value = "Retour";
            retour.Contrat_Vente = AssociatedItem?.Identifiant ?? 0;
            Contrat_Vente_Transports.Add(retour);
        }

        /// <summary>
        /// The recovery amount of an article.
        /// </summary>
        private async Task<decimal?> GetRecup(long article)
        {
            return await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetRecuperationAsync(article);
        }

        /// <summary>
        /// The code of a contract version and its state.
        /// </summary>
        public class CodeTemplate
        {
            public string Code { get; set; }

            /// <summary>
            /// "Validé" when the contract's status is a validated one, else the status' label.
            /// </summary>
            public string Etat { get; set; }
        }

        /// <summary>
        /// Codes of the versions of a contract: a version's code is the contract's code followed by
        /// "-V" and its number (the first version has no suffix).
        /// </summary>
        public class Code_TemplateManager
        {
            private readonly Contrat_VenteEditItemViewModel contrat;

            public Code_TemplateManager(Contrat_VenteEditItemViewModel contrat)
            {
                this.contrat = contrat;
            }

            /// <summary>
            /// The code and state of the contract as it stands in the editor.
            /// </summary>
            public CodeTemplate Last_CodeTemplate
            {
                get
                {
                    if (contrat?.Code?.Value == null)
                        return null;
                    var statut = contrat.Statut_Contrat?.Value;
                    return new CodeTemplate() { Code = contrat.Code.Value, Etat = statut == null ? null : (statut.Valide ? "Validé" : statut.Libelle) };
                }
            }

            /// <summary>
            /// The code of the version that follows the editor's one by step; with apply, the
            /// editor's code is set to it as well.
            /// </summary>
            public async Task<string> ApplyTemplateAsync(Contrat_VenteEditItemViewModel editor, int step, bool apply)
            {
                await Task.Delay(0);
                string code = editor?.Code?.Value ?? string.Empty;
                int version = 1;
                int index = code.LastIndexOf("-V");
                if (index >= 0 && int.TryParse(code.Substring(index + 2), out int parsed))
                {
                    version = parsed;
                    code = code.Substring(0, index);
                }
                string newCode = code + "-V" + (version + step).ToString();
                if (apply && editor != null)
                    editor.Code.Value = newCode;
                return newCode;
            }
        }
    }
}
