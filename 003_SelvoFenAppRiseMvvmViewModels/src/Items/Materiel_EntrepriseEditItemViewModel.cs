/*
 * Drives the create and update form for a Materiel_Entreprise record, and also supplies the
 * record's related FILE_LAPS and CHAT lists. The base is given selectors for Identifiant and
 * Libelle plus the title resource keys. The list loaders pass the item to the matching data store.
 * The foreign-key setters stamp a record's identifier onto a child FILE_LAPS or CHAT. Four
 * verification fields are created, and rules are set only on the two text fields. SaveAsync adds
 * or updates through the Materiel_Entreprise data store.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using ReactiveUI;
using Splat;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.App.Enums;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities.Base;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities_Lists;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Materiel_EntrepriseEditItemViewModel : ObservableEditItemViewModel<Materiel_Entreprise>
	{
		public Materiel_EntrepriseEditItemViewModel(Materiel_Entreprise item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Materiel_Entreprise_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Materiel_Entreprise_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
		{
			Identifiant = new();
			Libelle = new();
			Numero_Serie = new();
			Archive = new();
			// All four fields are set before EndConstructor so none is null when it runs.
			EndConstructor();
		}


		
		public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Materiel_Entreprise item)
		{
			// Loads the FILE_LAPS list rows tied to this item; filtering is left entirely to the
			// data store.
			return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfMateriel_EntrepriseAsync(item);
		}

		public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
		{
			// Links a FILE_LAPS record to equipment by writing the given identifier into its
			// Materiel_Entreprise field; the parameter is named chat but holds a FILE_LAPS.
			chat.Materiel_Entreprise = identifier;
		}

		public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Materiel_Entreprise item)
		{
			// Fetches the CHAT list rows for this item from the CHAT data store.
			return await DataAccessService.Current.CHATDataStore.GetChatsOfMateriel_EntrepriseAsync(item);
		}

		public override bool SetForeignKeyChat(CHAT chat, long identifier)
		{
			// A null chat is skipped, yet the method still returns true in both cases.
			if (chat != null)
			{
				chat.Materiel_Entreprise = identifier;
			}
			return true;
		}


		[Reactive()] public VerificationField<System.Int64> Identifiant { get; set; }
		[Reactive()] public VerificationField<string> Libelle { get; set; }
		[Reactive()] public VerificationField<string> Numero_Serie { get; set; }
		/// <summary>
		/// Archive and Identifiant receive no verification rule in Initialize_5_VerificationRules.
		/// </summary>
		[Reactive()] public VerificationField<bool> Archive { get; set; }
		

		public override async Task Initialize_5_VerificationRules(Materiel_Entreprise item)
		{
			await Task.Delay(0);
			// Libelle and Numero_Serie share the same check: non-blank and at most 255 characters,
			// so an empty serial number or one of 300 characters is rejected.
			Libelle.ResetVerificationRule(x => { return Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255); });
			Numero_Serie.ResetVerificationRule(x => { return Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255); });
		}

		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// IsEditing selects UpdateEntityAsync for an existing record and AddEntityAsync for a
			// new one; the resulting tuple is returned as is.
			if (this.IsEditing)
			{
				return await DataAccessService.Current.Materiel_EntrepriseDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				return await DataAccessService.Current.Materiel_EntrepriseDataStore.AddEntityAsync(toAddOrUpdate);
			}
		}

	}
}
