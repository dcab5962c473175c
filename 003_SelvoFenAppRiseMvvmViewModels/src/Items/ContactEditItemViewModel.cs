/*
 * Edits a contact on top of the shared person edit base: the constructor wraps each
 * contact-specific value in a verification field and derives NotFromClientModule from the calling
 * module's identifier. The numbered initialize overrides load the lookup lists, match the
 * contact's stored keys against them, then set verification rules. Picking a company reloads the
 * manager choices from that company's contacts. SaveAsync either returns a display row to the
 * calling module or writes through the contact data store.
 */
using DynamicData;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BasePersonneEditItemViewModel<SelvoFen.Entities.Contact>;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class ContactEditItemViewModel : Base.BasePersonneEditItemViewModel<Contact>
    {
        #region Constructors

        public ContactEditItemViewModel(Contact item = null, string identifierFromAnotherModule = null) : base(item, SelvoFen.Strings.Enums.ResourceKeys.Contact, SelvoFen.Strings.Enums.ResourceKeys.Contacts, identifierFromAnotherModule)
        {
            this.EstDirigePar = new Verifications.VerificationField<Vue_Contact_List>();
            this.Fonction = new Verifications.VerificationField<Vue_Fonction_List>();
            this.Gestion_Crise = new Verifications.VerificationField<bool>(false);
            this.IsActiveEspaceClient = new Verifications.VerificationField<bool>(false);
            this.Commentaire = new Verifications.VerificationField<string>();
            this.Entreprise = new Verifications.VerificationField<Vue_Entreprise_List>();
            this.Service = new Verifications.VerificationField<Vue_Service_List>();

            // A null identifier is read as empty, so NotFromClientModule is true for a null
            // identifier and false only when the identifier starts with "Entreprise".
            this.WhenAnyValue(x => x.IdentifierFromAnotherModule)
                .Select(x => !(IdentifierFromAnotherModule ?? string.Empty).StartsWith("Entreprise"))
                .ToPropertyEx(this, x => x.NotFromClientModule);

            if (identifierFromAnotherModule != null)
            {
                this.DisableTrackingEdition();
            }

            this.EndConstructor();
        }
        #endregion

        #region Fields

        [Reactive] public Verifications.VerificationField<Vue_Contact_List> EstDirigePar { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Fonction_List> Fonction { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Gestion_Crise { get; set; }
        [Reactive] public Verifications.VerificationField<bool> IsActiveEspaceClient { get; set; }
        [Reactive] public Verifications.VerificationField<string> Commentaire { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Entreprise_List> Entreprise { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Service_List> Service { get; set; }
        [Reactive] public List<Vue_Contact_List> List_EstDirigePar { get; set; }
        [Reactive] public List<Vue_Fonction_List> List_Fonction { get; set; }
        [Reactive] public List<Vue_Entreprise_List> List_Entreprise { get; set; }
        [Reactive] public List<Vue_Service_List> List_Service { get; set; }
        [ObservableAsProperty] public bool NotFromClientModule { get; }
        #endregion

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The manager list starts empty rather than loaded, because it is filled per company
            // in the company subscription; the first manager lookup in Initialize_4 therefore
            // finds nothing until a company is set.
            List_EstDirigePar = new List<Vue_Contact_List>();
            // Loads are registered as tasks instead of awaited here; the matching in Initialize_4
            // reads these lists, so they must be filled before that stage.
            AddLoadListTask(async () => { List_Entreprise = (await Services.DataAccessService.Current.EntrepriseDataStore.GetViewItemsAsync()).ToList(); });
            AddLoadListTask(async () => { List_Fonction = (await Services.DataAccessService.Current.FonctionDataStore.GetViewItemsAsync()).ToList(); });
            AddLoadListTask(async () => { List_Service = (await Services.DataAccessService.Current.ServiceDataStore.GetViewItemsAsync()).ToList(); });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Contact item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

                // Each stored key is matched by Identifiant against its list; FirstOrDefault
                // leaves the field null when no entry matches or the list has no such key.
                var retour1 = from x in this.List_EstDirigePar where x.Identifiant == item?.EstDirigePar select x;
                this.EstDirigePar.Value = retour1.FirstOrDefault();
                var retour2 = from x in this.List_Fonction where x.Identifiant == item?.Fonction select x;
                this.Fonction.Value = retour2.FirstOrDefault();
                var retour3 = from x in this.List_Service where x.Identifiant == item?.Service select x;
                this.Service.Value = retour3.FirstOrDefault();
                var retour4 = from x in this.List_Entreprise where x.Identifiant == item?.Entreprise select x;
                this.Entreprise.Value = retour4.FirstOrDefault();

                // WhenAnyValue emits the current company on subscribe, so this runs at once for
                // the company just matched and again on every change. The contact being edited is
                // filtered out of its own manager choices, and the manager is matched again
                // against the reloaded list.
                this.WhenAnyValue(x => x.Entreprise.Value)
                    .Subscribe(async x =>
                        {
                            if (x != null)
                            {
                                this.List_EstDirigePar = (await Services.DataAccessService.Current.ContactDataStore.GetContactsOfEntrepriseAsync(this.Entreprise.Value)).Where(y => y.Identifiant != item?.Identifiant).AsList();
                                // The manager is matched once the company's contacts are loaded.
                                this.EstDirigePar.Value = (from y in this.List_EstDirigePar where y.Identifiant == item?.EstDirigePar select y).FirstOrDefault();
                            }
                            else
                            {
                                // Clearing the company empties the manager choices, but
                                // EstDirigePar.Value keeps whatever it held.
                                this.List_EstDirigePar = new List<Vue_Contact_List>();
                            }
                        });
        }

        public override async Task Initialize_5_VerificationRules(Contact item)
        {
            await base.Initialize_5_VerificationRules(item);

            // Gestion_Crise starts at false, so the non-null rule only fails if the value is later
            // set to null.
            this.Gestion_Crise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // The company is required only when NotFromClientModule is true; the flag is read once
            // here, so a later identifier change does not add or drop the rule.
            if (NotFromClientModule)
            {
                this.Entreprise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            }
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            await this.SaveBaseAsync();

            // Personne is set to the contact's own Identifiant after the base save has filled
            // toAddOrUpdate.
            this.toAddOrUpdate.Personne = this.toAddOrUpdate.Identifiant;
            // From another module nothing is written through the contact data store; the caller
            // gets a display row carrying the entity, and success with the current Identifiant is
            // reported. The full name joins first and last name with a space, so a null first name
            // and last name "Roux" give " Roux".
            if (this.FromAnotherModule)
            {
                await Services.WaitingFormService.Current.EndActionAsync(this.IdentifierFromAnotherModule, SelvoFen.Helpers.Cloner.SetParent(
                    new Vue_Contact_List()
                    {
                        MappedInformation_Entreprise = this.Entreprise?.Value?.Raison_Sociale,
                        MappedInformation_EstDirigePar = this.EstDirigePar?.Value?.MappedInformation_Fullname,
                        MappedInformation_Fonction = this.Fonction?.Value?.Libelle,
                        MappedInformation_Service = this.Service?.Value?.Libelle,
                        MappedInformation_Fullname = this.Prenom?.Value + " " + this.Nom?.Value,
                        MappedInformation_Sex = this.Sex?.Value?.Libelle
                    }, this.toAddOrUpdate));
                return new Tuple<bool, long>(true, this.toAddOrUpdate.Identifiant);
            }
            else
            {
                Tuple<bool, long> retour;
                // IsEditing chooses update over add; both return success and identifier as Item1
                // and Item2.
                if (this.IsEditing)
                {
                    retour = await Services.DataAccessService.Current.ContactDataStore.UpdateEntityAsync(this.toAddOrUpdate);
                }
                else
                {
                    retour = await Services.DataAccessService.Current.ContactDataStore.AddEntityAsync(this.toAddOrUpdate);
                }

                // AfterSaveItemAsync runs only on success and receives the identifier returned by
                // the data store.
                if (retour.Item1)
                {
                    await this.AfterSaveItemAsync(retour.Item2);
                }

                return retour;
            }
        }

    }
}
