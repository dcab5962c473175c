/*
 * Drives the create/update form for one Point_Proprete_Entrepot record, a set of 19 yes/no
 * checkpoints, each paired with a free-text comment, plus a table of picking control rows. The
 * constructor builds every VerificationField before EndConstructor, and
 * Initialize_5_VerificationRules attaches a rule to each comment that demands text while its
 * checkpoint is false. Initialize_0_LoadListsAsync fills ListControle_Picking, which Initialize_4
 * then reads to set IsEditingAndNotAllowed. SaveAsync refuses to write while any picking row lacks
 * a counted quantity, then writes the entity, its rows and, on request, the flashes.
 * ActionsToDoInBackgroundAfterSaveAsync raises a warning when a checkpoint is false or a row shows
 * a gap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = System.String;
using SelvoFen.App.DataStores;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using System.Windows;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Specialises the generic edit view model for Point_Proprete_Entrepot, so the base class
    /// drives loading, verification and saving through the overrides below.
    /// </summary>
    public class Point_Proprete_EntrepotEditItemViewModel : ObservableEditItemViewModel<Point_Proprete_Entrepot>
    {
        /// <summary>
        /// The selector x =&gt; x?.Identifiant gives the base class the record key and returns null
        /// when no item is passed. The two resource keys supply the window title for the create
        /// case and for the update case.
        /// </summary>
        public Point_Proprete_EntrepotEditItemViewModel(Point_Proprete_Entrepot item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Point_Proprete_Entrepot_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Point_Proprete_Entrepot_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Every field must exist before Initialize_5_VerificationRules runs, because its rules
            // and AddTestAssocie calls dereference these objects directly.
            Identifiant = new();
            Date_Point_Proprete = new();
            Allees_Propres = new();
            Quais_Propres = new();
            Picking_Defilme = new();
            Picking_Escalier = new();
            Picking_H2 = new();
            Extincteurs = new();
            Poubelles = new();
            ZNC_Propre = new();
            Porte_Fermee = new();
            Expeds_Propres = new();
            Tri_Dechets = new();
            Tentative_Intrusion = new();
            Infrastructure = new();
            Racks = new();
            Issue_Secours = new();
            EPI = new();
            Consignes_Hygiene = new();
            Exterieur = new();
            Conditionnement_Conforme = new();
            Allees_Propres_Commentaire = new();
            Quais_Propres_Commentaire = new();
            Picking_Defilme_Commentaire = new();
            Picking_Escalier_Commentaire = new();
            Picking_H2_Commentaire = new();
            Extincteurs_Commentaire = new();
            Poubelles_Commentaire = new();
            ZNC_Propre_Commentaire = new();
            Porte_Fermee_Commentaire = new();
            Expeds_Propres_Commentaire = new();
            Tri_Dechets_Commentaire = new();
            Tentative_Intrusion_Commentaire = new();
            Infrastructure_Commentaire = new();
            Racks_Commentaire = new();
            Issue_Secours_Commentaire = new();
            EPI_Commentaire = new();
            Consignes_Hygiene_Commentaire = new();
            Exterieur_Commentaire = new();
            Conditionnement_Conforme_Commentaire = new();
            // Called only after all fields are assigned, so whatever the base does there can
            // already reach every field.
            EndConstructor();
        }

        #region Les Foreign Keys en Chat
        /// <summary>Gestion asynchrone des chats</summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Point_Proprete_Entrepot item)
        {
            // Returns the chats linked to this record, as fetched by the CHAT data store for the
            // given item.
            return await DataAccessService.Current.CHATDataStore.GetChatsOPoint_Proprete_EntrepotAsync(item);
        }
        /// <summary>Affectation de la clé étrangère dans le chat</summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped rather than written to. The method returns true in both
            // cases.
            if (chat != null)
                chat.Point_Proprete_Entrepot = identifier;
            return true;
        }
        #endregion
        #region Les Foreign Keys en File_Laps
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Point_Proprete_Entrepot item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfPoint_Proprete_EntrepotAsync(item);
        }
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            // Writes this record's identifier into the Point_Proprete_Entrepot foreign key of the
            // FILE_LAPS row. The parameter is named chat but holds a FILE_LAPS.
            chat.Point_Proprete_Entrepot = identifier;
        }
        #endregion
        #region Les Foreign Keys en Suivi_Laps
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Point_Proprete_Entrepot item)
        {
            // Only the read side is overridden for Suivi_Laps. No foreign-key setter for it is
            // defined in this class.
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfPoint_Proprete_EntrepotAsync(item);
        }
        #endregion
        /// <summary>
        /// Key of the record. It is 0 or unset until the entity has been added, after which
        /// SaveAsync gets the key back as retour.Item2.
        /// </summary>
        [Reactive]
        public VerificationField<long> Identifiant { get; set; }
        /// <summary>
        /// Its only rule, set in Initialize_5_VerificationRules, is DateTimePicker.NotEmpty.
        /// </summary>
        [Reactive]
        public VerificationField<DateTime> Date_Point_Proprete { get; set; }
        /// <summary>
        /// First of the 19 boolean checkpoints. When one is false, its _Commentaire partner must
        /// hold text, and the background step after saving raises the warehouse warning.
        /// </summary>
        [Reactive]
        public VerificationField<bool> Allees_Propres { get; set; }
        [Reactive]
        public VerificationField<bool> Quais_Propres { get; set; }
        [Reactive]
        public VerificationField<bool> Picking_Defilme { get; set; }
        [Reactive]
        public VerificationField<bool> Picking_Escalier { get; set; }
        [Reactive]
        public VerificationField<bool> Picking_H2 { get; set; }
        [Reactive]
        public VerificationField<bool> Extincteurs { get; set; }
        [Reactive]
        public VerificationField<bool> Poubelles { get; set; }
        [Reactive]
        public VerificationField<bool> ZNC_Propre { get; set; }
        [Reactive]
        public VerificationField<bool> Porte_Fermee { get; set; }
        [Reactive]
        public VerificationField<bool> Expeds_Propres { get; set; }
        [Reactive]
        public VerificationField<bool> Tri_Dechets { get; set; }
        [Reactive]
        public VerificationField<bool> Tentative_Intrusion { get; set; }
        [Reactive]
        public VerificationField<bool> Infrastructure { get; set; }
        [Reactive]
        public VerificationField<bool> Racks { get; set; }
        [Reactive]
        public VerificationField<bool> Issue_Secours { get; set; }
        [Reactive]
        public VerificationField<bool> EPI { get; set; }
        [Reactive]
        public VerificationField<bool> Consignes_Hygiene { get; set; }
        [Reactive]
        public VerificationField<bool> Exterieur { get; set; }
        [Reactive]
        public VerificationField<bool> Conditionnement_Conforme { get; set; }
        /// <summary>
        /// First of the 19 comment fields, one per checkpoint. Its rule passes whenever the paired
        /// checkpoint is true and needs a non-empty string when it is false.
        /// </summary>
        [Reactive]
        public VerificationField<string> Allees_Propres_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Quais_Propres_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Picking_Defilme_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Picking_Escalier_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Picking_H2_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Extincteurs_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Poubelles_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> ZNC_Propre_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Porte_Fermee_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Expeds_Propres_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Tri_Dechets_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Tentative_Intrusion_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Infrastructure_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Racks_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Issue_Secours_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> EPI_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Consignes_Hygiene_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Exterieur_Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Conditionnement_Conforme_Commentaire { get; set; }
        /// <summary>
        /// Picking control rows wrapped as item view models. Each row's QTE_RESTANTE_COLIS_CONSTATE
        /// must have a value before SaveAsync will write anything.
        /// </summary>
        [Reactive]
        public BindingList<Controle_PickingItemViewModel> ListControle_Picking { get; set; }
        /// <summary>
        /// Set once in Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny from the user's
        /// PointProprete right and the state of the picking rows.
        /// </summary>
        [Reactive]
        public bool IsEditingAndNotAllowed { get; set; }
        /// <summary>
        /// On charge toutes les listes de données dans le viewmodel
        /// pour qu'elles soient dispnibles pour les combos box
        /// </summary>
        /// <returns>Task</returns>
        public override async Task Initialize_0_LoadListsAsync()
        {
            // On appelle la fonction de son parent pour qu'il lance les requetes
            // incluses dans son mécanisme
            await base.Initialize_0_LoadListsAsync();
            // The base call comes first so its own load tasks are registered. This lambda adds the
            // picking query to the same set of load tasks.
            AddLoadListTask(async () =>
            {
                // A null result from the data store falls through the ?. chain to an empty list,
                // so ListControle_Picking is never left null by this load. For example, three rows
                // returned give three Controle_PickingItemViewModel entries, and null gives zero.
                ListControle_Picking = new BindingList<Controle_PickingItemViewModel>((await DataAccessService.Current.Point_Proprete_EntrepotDataStore.GetControle_PickingAsync(AssociatedItem))?.Select(x => new Controle_PickingItemViewModel(x))?.ToList() ?? new List<Controle_PickingItemViewModel>());
            });
        }
        /// <summary>
        /// On charge l'item
        /// </summary>
        /// <param name="item">Objet de type item que l'on initialise</param>
        /// <returns>Task</returns>

        public override async Task Initialize_3_WhenAnyAsync(Point_Proprete_Entrepot item)
        {
            // Adds nothing of its own and simply forwards to the base implementation.
            await base.Initialize_3_WhenAnyAsync(item);
        }
        /// <summary>
        /// Chargement spécifique au Viewmodel
        /// </summary>
        /// <param name="item">Objet de type item que l'on initialise</param>
        /// <returns>Task</returns>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Point_Proprete_Entrepot item)
        {
            // With the PointProprete right the result is false. Without it, for a list with one
            // uncounted row, Any(...) is true and the inner !Any() is false, so the result is
            // false. For three rows all counted, or an empty list, Any(...) is false and the
            // result is true. The method reads ListControle_Picking, so that list must already be
            // loaded.
            IsEditingAndNotAllowed = SecurityService.Current.GetSecurity(SecurityKeys.PointProprete) ? false : (ListControle_Picking.Any(cp => cp.QTE_RESTANTE_COLIS_CONSTATE.HasValue == false) ? !ListControle_Picking.Any() : true);
        }
        /// <summary>
        /// Mise en place des règles de vérification des champs :
        /// un commentaire est obligatoire pour chaque point non conforme
        /// </summary>
        /// <returns>Task</returns>
        public override async Task Initialize_5_VerificationRules(Point_Proprete_Entrepot item)
        {
            // Completes at once. The method contains no other await, and the rules below are set
            // up synchronously.
            await Task.Delay(0);
            // reset associated rule
            Date_Point_Proprete.ResetVerificationRule(x => DateTimePicker.NotEmpty(x));
            // The x ?? string.Empty step turns null into "", so both null and "" fail with the
            // message. A comment of one space still passes. The rule reads Allees_Propres.Value
            // each time it is evaluated, not once when it is set up.
            Allees_Propres_Commentaire.ResetVerificationRule(x =>
            {
                if (!Allees_Propres.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            // Links the comment field to its checkpoint through AddTestAssocie, because the
            // comment's outcome depends on the checkpoint's current value. Each pair below repeats
            // this rule-then-link order.
            Allees_Propres.AddTestAssocie(Allees_Propres_Commentaire);
            // Same rule for quays. With Quais_Propres true, an empty comment returns OK. With it
            // false, the comment returns KO until some text is entered.
            Quais_Propres_Commentaire.ResetVerificationRule(x =>
            {
                if (!Quais_Propres.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Quais_Propres.AddTestAssocie(Quais_Propres_Commentaire);
            Picking_Defilme_Commentaire.ResetVerificationRule(x =>
            {
                if (!Picking_Defilme.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            // Every pair names its own checkpoint in both the rule and the link, so copying a
            // block without renaming both would tie a comment to the wrong box.
            Picking_Defilme.AddTestAssocie(Picking_Defilme_Commentaire);
            Picking_Escalier_Commentaire.ResetVerificationRule(x =>
            {
                if (!Picking_Escalier.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Picking_Escalier.AddTestAssocie(Picking_Escalier_Commentaire);
            Picking_H2_Commentaire.ResetVerificationRule(x =>
            {
                if (!Picking_H2.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Picking_H2.AddTestAssocie(Picking_H2_Commentaire);
            // Same pattern for Extincteurs. The message text is identical in every rule, so the
            // error alone does not say which checkpoint failed.
            Extincteurs_Commentaire.ResetVerificationRule(x =>
            {
                if (!Extincteurs.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Extincteurs.AddTestAssocie(Extincteurs_Commentaire);
            Poubelles_Commentaire.ResetVerificationRule(x =>
            {
                if (!Poubelles.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Poubelles.AddTestAssocie(Poubelles_Commentaire);
            ZNC_Propre_Commentaire.ResetVerificationRule(x =>
            {
                if (!ZNC_Propre.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            ZNC_Propre.AddTestAssocie(ZNC_Propre_Commentaire);
            Porte_Fermee_Commentaire.ResetVerificationRule(x =>
            {
                if (!Porte_Fermee.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Porte_Fermee.AddTestAssocie(Porte_Fermee_Commentaire);
            Expeds_Propres_Commentaire.ResetVerificationRule(x =>
            {
                if (!Expeds_Propres.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Expeds_Propres.AddTestAssocie(Expeds_Propres_Commentaire);
            Tri_Dechets_Commentaire.ResetVerificationRule(x =>
            {
                if (!Tri_Dechets.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Tri_Dechets.AddTestAssocie(Tri_Dechets_Commentaire);
            // Tentative_Intrusion follows the same rule: its comment is required when the value is
            // false, not when it is true.
            Tentative_Intrusion_Commentaire.ResetVerificationRule(x =>
            {
                if (!Tentative_Intrusion.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Tentative_Intrusion.AddTestAssocie(Tentative_Intrusion_Commentaire);
            Infrastructure_Commentaire.ResetVerificationRule(x =>
            {
                if (!Infrastructure.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Infrastructure.AddTestAssocie(Infrastructure_Commentaire);
            Racks_Commentaire.ResetVerificationRule(x =>
            {
                if (!Racks.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Racks.AddTestAssocie(Racks_Commentaire);
            // Same pattern for Issue_Secours. ResetVerificationRule replaces any earlier rule on
            // the field, so running this method again does not stack duplicate rules.
            Issue_Secours_Commentaire.ResetVerificationRule(x =>
            {
                if (!Issue_Secours.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Issue_Secours.AddTestAssocie(Issue_Secours_Commentaire);
            EPI_Commentaire.ResetVerificationRule(x =>
            {
                if (!EPI.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            EPI.AddTestAssocie(EPI_Commentaire);
            Consignes_Hygiene_Commentaire.ResetVerificationRule(x =>
            {
                if (!Consignes_Hygiene.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Consignes_Hygiene.AddTestAssocie(Consignes_Hygiene_Commentaire);
            Exterieur_Commentaire.ResetVerificationRule(x =>
            {
                if (!Exterieur.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            Exterieur.AddTestAssocie(Exterieur_Commentaire);
            // Last of the 19 pairs. Conditionnement_Conforme false requires a comment.
            Conditionnement_Conforme_Commentaire.ResetVerificationRule(x =>
            {
                if (!Conditionnement_Conforme.Value)
                {
                    if (String.IsNullOrEmpty(x ?? string.Empty))
                    {
                        return new Tuple<bool, string>(KO, "Merci de remplir la partie commentaire");
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            });
            // After this link every checkpoint has exactly one associated comment field.
            Conditionnement_Conforme.AddTestAssocie(Conditionnement_Conforme_Commentaire);
        }
        /// <summary>
        /// Surcoucharge de la suavegarde dans le casde l'enrgistrement des collections associées
        /// </summary>
        /// <returns>Indique si l'objet a bien été sauvegardé que son id</returns>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Holds the data store's result: a success flag and the saved record's identifier.
            Tuple<bool, long> retour;
            // Save is blocked while any row has no counted quantity. An empty list passes this
            // test.
            if (ListControle_Picking.Any(lp => lp.QTE_RESTANTE_COLIS_CONSTATE.HasValue == false))
            {
                // Tells the user that rows remain to be checked in the picking table. The method
                // then returns (false, 0) without touching the data store.
                MessageBoxService.Current.ShowMessageBoxInformation("Il reste des lignes à controler dans le tableau du picking",true);
                return new Tuple<bool, long>(false, 0);
            }
            // IsEditing chooses between updating the existing record and adding a new one. In both
            // cases the entity written is toAddOrUpdate from the base class.
            if (IsEditing)
            {
                retour = await DataAccessService.Current.Point_Proprete_EntrepotDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                retour = await DataAccessService.Current.Point_Proprete_EntrepotDataStore.AddEntityAsync(toAddOrUpdate);
            }

            // The picking rows and flashes are written only when the entity itself was saved. On
            // failure the data store's tuple is returned unchanged.
            if (retour.Item1)
            {
                // Rows with Identifiant 0 go in the add list and the rest in the update list, and
                // the delete list is empty. The lambda writes retour.Item2 into each row's foreign
                // key. For example, after an add that returns 57, two new rows and one existing
                // row all get Point_Proprete_Entrepot = 57.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel(ListControle_Picking.Where(x => x.Identifiant == 0).ToList(), ListControle_Picking.Where(x => x.Identifiant != 0).ToList(), new List<Controle_PickingItemViewModel>(), DataAccessService.Current.Controle_PickingDataStore, x => { x.Point_Proprete_Entrepot = retour.Item2; });
                // Every line has a counted quantity at this point, so this compares actual values.
                // The user is asked only when at least one line differs, thanks to the
                // short-circuit &&. Flashes are generated after the entity and its picking rows
                // are written, using the saved identifier.
                if (ListControle_Picking.Any(lp => lp.QTE_RESTANTE_COLIS_CONSTATE != lp.QTE_RESTANTE_COLIS) && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Attention, des écarts ont été constatés, souhaitez vous générer les flashs associés dans l'inventaire roulant?",true))
                {
                    // Passes the saved identifier, so the flashes relate to this record and not to
                    // any rows still in the form.
                    await DataAccessService.Current.Point_Proprete_EntrepotDataStore.GenererlesflashAsync(retour.Item2);
                }
            }
            // Returns the same tuple that came back from the add or update call, whatever the user
            // answered about flashes.
            return retour;
        }
        /// <summary>
        /// Receives the saved identifier and reads the same in-memory checkpoints and rows that
        /// were just saved. isAfterAdd is not used here.
        /// </summary>
        public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            // Completes at once. The method has no other awaits before the condition.
            await Task.Delay(0);
            // A warning is raised if any row's counted quantity differs from the expected one, or
            // if any of the 19 checkpoints is false. For example, all rows matching and only Racks
            // false gives a warning, while all rows matching and every checkpoint true gives none.
            if (ListControle_Picking.Any(pj => pj.QTE_RESTANTE_COLIS != pj.QTE_RESTANTE_COLIS_CONSTATE) || !Allees_Propres.Value || !Quais_Propres.Value || !Picking_Defilme.Value || !Picking_Escalier.Value || !Picking_H2.Value || !Extincteurs.Value || !Poubelles.Value || !ZNC_Propre.Value || !Porte_Fermee.Value || !Expeds_Propres.Value || !Tri_Dechets.Value || !Tentative_Intrusion.Value || !Infrastructure.Value || !Racks.Value || !Issue_Secours.Value || !EPI.Value || !Consignes_Hygiene.Value || !Exterieur.Value || !Conditionnement_Conforme.Value)
            {
                // Called once per save at most, with the identifier of the record just written.
                await DataAccessService.Current.Point_Proprete_EntrepotDataStore.WarningEntrepotAsync(identifier);
            }
        }
    }
}
