/*
 * Page view model for editing an item: it holds a read-only switch, an automatic-edition flag and
 * message, callbacks to close the window and report changes, and file-laps list state. Commands
 * are set only through protected setters, and the virtual handlers have empty bodies, so both act
 * only through a subclass.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using Microsoft.Win32;
using NLog;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
	public class ObservableEditItemViewModel : ObservablePageViewModel
	{
		/// <summary>
		/// Permet de savoir si le ViewModel doit être en readonly
		/// </summary>
		[Reactive] public bool NeedToBeReadOnly { get; set; } = false;
		public string Edition_Automatique_Message { get; private set; } = String.Empty;
		public bool Edition_Automatique { get; private set; } = false;

		/// <summary>
		/// Setting any message, even an empty one, turns Edition_Automatique on; nothing in this
		/// class turns it off again except the constructor's reset.
		/// </summary>
		public void SetEdition_Automatique_Message(string message)
		{
			this.Edition_Automatique_Message = message;
			this.Edition_Automatique = true;
		}
		/// <summary>
		/// Uses the message "DISABLED", so Edition_Automatique becomes true and callers tell this
		/// case apart only by the message text.
		/// </summary>
		public void DisableTrackingEdition()
		{
			SetEdition_Automatique_Message("DISABLED");
		}

		/// <summary>
		/// Action permettant de fermer la fenetre associée à la page
		/// </summary>
		public Action CloseMyAssociatedWindow { get; set; }
		/// <summary>
		/// Methode permettant de dire que les valeurs sur la page ont changées
		/// </summary>
		public Func<bool?, long?, Task> ExecuteNeedRefresh { get; set; }

		[Reactive] public Verifications.VerificationField<BindingList<Vue_FILE_LAPS_List>> File_Laps { get; set; }
		[Reactive] public Vue_FILE_LAPS_List File_Laps_Selected { get; set; }
		/// <summary>
		/// Removed and Updated start as null, as nothing in this class assigns them.
		/// </summary>
		[Reactive] public List<Vue_FILE_LAPS_List> File_Laps_Removed { get; set; }
		[Reactive] public List<Vue_FILE_LAPS_List> File_Laps_Updated { get; set; }

		public ObservableEditItemViewModel() : base()
		{
			this.NeedToBeReadOnly = false;

			this.Edition_Automatique = false;
			this.Edition_Automatique_Message = string.Empty;
		}

		public ReactiveCommand<object, Unit> OpenFile_LapsCommand { get; protected set; }
		public virtual async void OpenFile_LapsAsync(object sender)
		{
		}


		public virtual async void SaveFiles_LapsAsync(string[] files)
		{
		}

		public ReactiveCommand<object, Unit> OpenSuivi_LapsCommand { get; protected set; }

		public virtual async void OpenSuivi_LapsAsync(object sender)
		{
		}

		public ReactiveCommand<object, Unit> CancelCommand { get; protected set; }
	}
}
