/*
 * Backs the sales-contract list page: it loads contract rows, supplies the CRUD hooks its base
 * page calls (identifier, security keys, add, edit, delete and the delete-impact check), and
 * builds the right-click menu. A subscription on SelectedItem keeps the print report in step with
 * the current row. Editing and mailing reload contracts through DataAccessService instead of using
 * the grid row as it stands, and after mailing only the rows whose ids come back are refreshed.
 * Menu entries beyond the fixed eight depend on SecurityService rights checked while the menu list
 * is built.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {
        /// <summary>
        /// Documents filed for a contract are named by its Numero (null when no item is given) and
        /// kept under one fixed folder.
        /// </summary>
        public override string FuncForGED_DocumentName(Vue_Contrat_Vente_List item) => item?.Numero;
        public override string FuncForGED_DocumentFolder() => "Contrats vente";
        public override Func<Vue_Contrat_Vente_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Fetches the full view item for an identifier, as produced by FuncToGetIdentifier, and
        /// returns it boxed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Contrat_VenteAdd;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Contrat_VenteModify;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Contrat_VenteDelete;

        /// <summary>
        /// The page starts with the industry contract report; the subscription below replaces it
        /// whenever the selection changes.
        /// </summary>
        public Contrats_VentePageViewModel() : base(ResourceKeys.Contrat_Ventes, Enums.Rapports.Contrat_Industrie)
        {
            this.WhenAnyValue(x => x.SelectedItem).Subscribe(x =>
            {
                if (x?.MappedInformation_Secteur_IsRHD == true)
                {
                    // For RHD rows the choice rests on two flags: with a direct depot, IsRHDDirect
                    // true gives Contrat_RHD and false gives Contrat_RHD_Direct; without one, true
                    // gives Contrat_RHD_Complet and false gives Contrat_RHD. Example: depot direct
                    // false, IsRHDDirect true, so Contrat_RHD_Complet.
                    RapportImpression = x.MappedInformation_Depot_Direct ? x?.IsRHDDirect == true ? Enums.Rapports.Contrat_RHD : Enums.Rapports.Contrat_RHD_Direct : x?.IsRHDDirect == true ? Enums.Rapports.Contrat_RHD_Complet : Enums.Rapports.Contrat_RHD;
                }
                else
                {
                    // Also reached when nothing is selected, because a null row makes the RHD test
                    // false.
                    RapportImpression = Enums.Rapports.Contrat_Industrie;
                }
            });

            EndConstructor();
        }

        /// <summary>
        /// Being async void, callers cannot await it, so the legend entries are added only after
        /// the status list arrives, and no task carries an exception back.
        /// </summary>
        public override async void SetLegende()
        {
            IEnumerable<Vue_Statut_Contrat_List> listStatut = await DataAccessService.Current.Statut_ContratDataStore.GetViewItemsAsync();

            foreach (Vue_Statut_Contrat_List c in listStatut)
            {
                System.Windows.Media.BrushConverter converter = new();

                // A status with no colour falls back to Transparent.
                System.Windows.Media.SolidColorBrush z = converter.ConvertFromString(c.BackgroundToSet ?? "Transparent") as System.Windows.Media.SolidColorBrush;

                // Entries are added in the order the statuses come back.
                AddLegende(c.Libelle, z);
            }
        }

        protected override async Task<IEnumerable<Vue_Contrat_Vente_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Select is deferred, so the time parts are cut from Date_Debut and Date_Fin when the
            // caller enumerates the result, and again on each later enumeration; the rows
            // themselves are changed in place.
            IEnumerable<Vue_Contrat_Vente_List> l = (await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemsAsync())
                .Select(x =>
                {
                    x.Date_Debut = x.Date_Debut.Date;
                    x.Date_Fin = x.Date_Fin.Date;

                    return x;
                });

            return l;
        }
        /// <summary>
        /// The edit view model is handed over as a factory using its parameterless constructor, so
        /// no existing contract is passed in.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
            () => new Contrat_VenteEditItemViewModel()));
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Contrat_Vente_List item)
        {
            MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité temporairement désactivée");
            return null;
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Contrat_Vente_List item)
        {
            // Reloads the contract by id rather than editing the grid row, so the form starts from
            // stored values; a null item asks for id 0.
            Vue_Contrat_Vente_List item_update = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The view item is assigned to a Contrat_Vente, the type the edit view model's
            // constructor takes.
            Contrat_Vente itemUpdate = item_update;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () => new Contrat_VenteEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Contrat_Vente_List item)
        {
            bool result = await DataAccessService.Current.Contrat_VenteDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        /// <summary>
        /// Returns the same dictionary with one more entry: the number of client order lines that
        /// use this contract, with a null result counted as 0. Dictionary.Add throws if that label
        /// is already present.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Contrat_Vente_List item)
        {
            IEnumerable<Vue_Detail_Commande_Client_List> l_dcc = await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Commande_ClientAsync((Contrat_Vente)item);
            listAssociations.Add("Commande Client Contenu(s)", l_dcc?.Count() ?? 0);

            return listAssociations;
        }

        protected override List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Eight entries always appear. 'Ajuster infos Contrat' reloads the selected contract
            // (id 0 when none) before adjusting it; the two Outlook entries differ only by the
            // contact-choice flag, and the two automatic sends differ only by the amendment flag.
            List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>> listMenuClic = new()
            {
                {
                    GenerateActionSupplementaire("Ajuster infos Contrat", FontAwesome.WPF.FontAwesomeIcon.Truck, async x => await UpdateInfosContratAsync(await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(SelectedItem?.Identifiant ?? 0)))
                },
                {
                    GenerateActionSupplementaire("Point Contrat", FontAwesome.WPF.FontAwesomeIcon.PaperPlaneOutline, async x => await PointContratMailAsync())
                },
                {
                    GenerateActionSupplementaire("Afficher Détail", FontAwesome.WPF.FontAwesomeIcon.Print, async x => await AfficherDetailAsync(SelectedItem))
                },
                {
                    GenerateActionSupplementaire("Comparer 2 contrats", FontAwesome.WPF.FontAwesomeIcon.WindowMinimize, async x => await CompareContratsAsync())
                },
                {
                    GenerateActionSupplementaire("Envoi Outlook", FontAwesome.WPF.FontAwesomeIcon.PaperPlaneOutline, async x => await CreateMailAsync())
                },
                {
                    GenerateActionSupplementaire("Envoi Outlook (Avec choix des contacts)", FontAwesome.WPF.FontAwesomeIcon.PaperPlaneOutline, async x => await CreateMailAsync(true))
                },
                {
                    GenerateActionSupplementaire("Envoi Auto", FontAwesome.WPF.FontAwesomeIcon.PaperPlane, async x => await EnvoiAutoAsync())
                },
                {
                    GenerateActionSupplementaire("Envoi Auto Avenant", FontAwesome.WPF.FontAwesomeIcon.PaperPlane, async x => await EnvoiAutoAsync(true))
                },
            };

            // Bulk delete is offered only to administrators.
            if (SecurityService.Current.GetSecurity(SecurityKeys.IsAdmin))
            {
                listMenuClic.Add(GenerateActionSupplementaire("Supprimer en Masse", FontAwesome.WPF.FontAwesomeIcon.MinusCircle, async x => await DeleteMasseAsync()));
            }

            // The ContratVente_MaJPA right unlocks both this price update and the bulk reference
            // add further down.
            if (SecurityService.Current.GetSecurity(SecurityKeys.ContratVente_MaJPA))
            {
                listMenuClic.Add(GenerateActionSupplementaire("MAJ Prix", FontAwesome.WPF.FontAwesomeIcon.MinusCircle, async x => await MAJPAAsync()));
            }

            if (SecurityService.Current.GetSecurity(SecurityKeys.ContratVente_EnvoiHalal))
            {
                listMenuClic.Add(GenerateActionSupplementaire("Envoi Outlook Halal", FontAwesome.WPF.FontAwesomeIcon.PaperPlaneOutline, async x => await CreateMailHalalAsync()));
            }
            if (SecurityService.Current.GetSecurity(SecurityKeys.ContratVente_Envoi3Net))
            {
                listMenuClic.Add(GenerateActionSupplementaire("Envoi Outlook 3Net", FontAwesome.WPF.FontAwesomeIcon.PaperPlaneOutline, async x => await CreateMail3NetAsync()));
            }
            if (SecurityService.Current.GetSecurity(SecurityKeys.ContratVente_MaJPA))
            {
                listMenuClic.Add(GenerateActionSupplementaire("Ajout Refs en masse", FontAwesome.WPF.FontAwesomeIcon.MinusCircle, async x => await AjoutRefEnMasseAsync()));
            }

            return listMenuClic;
        }

        protected async Task CreateMailAsync(bool choix_contacts = false)
        {
            // IsLoading covers only the mail step, not the row refreshes that follow it.
            IsLoading = true;

            List<long> identifiants = await CreateMailAsync(SelectedItems, choix_contacts);

            IsLoading = false;

            // A null list means no rows are refreshed; otherwise each returned contract id is
            // reloaded into the page list.
            if (identifiants != null)
            {
                await identifiants.ForEachAsync(async x =>
                {
                    await RefreshList_UpdateItem(x);
                });
            }
        }

        /// <summary>
        /// Static entry point for a single contract: a null contract becomes an empty list, and the
        /// returned ids are dropped, so no page list is refreshed here.
        /// </summary>
        public static async Task CreateMailAsync(Vue_Contrat_Vente_List selectedItem, bool choix_contact)
        {
            List<Vue_Contrat_Vente_List> selectedItems = new List<Vue_Contrat_Vente_List>();
            if (selectedItem != null) selectedItems.Add(selectedItem);

            // The list overload called here must itself be static, since this method has no
            // instance to call through.
            await CreateMailAsync(selectedItems, choix_contact);
        }
    }
}
