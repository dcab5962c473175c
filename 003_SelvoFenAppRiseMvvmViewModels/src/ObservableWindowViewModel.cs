using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reflection;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
	/// <summary>
	/// Every setting is nullable: null means "keep the current value", so a configuration can
	/// change only the fields it sets.
	/// </summary>
	public class ObservableWindowViewModelConfiguration
	{
		public bool? NeedToBeShowDialog { get; set; }
		public bool? AdjustSizeToContent { get; set; }      //Sera true par défaut mais permet de pouvoir réduire manuellement lorsque voulu true
		public bool? HideBottomButtons { get; set; }        //Permet d'Afficher ou non les boutons validate et cancel dans les fenetres/page en mode observable
		public bool? ShowOnlyClose { get; set; }            //Permet de gérer l'action de close faire en sorte que close mette le Result à false qui permet d'interrompre des actions
		public bool? ShowBorder { get; set; }               //Permet de montrer ou non la bordure pour des raisons d'affichage
		public bool? IsTopMost { get; set; }                //Permet de montrer au premier plan visuellement
		public bool? CloseWhenClicOutside { get; set; }     //Permet de fermer la page si on sort du focus
	}
	/// <summary>
	/// Base for dialog pages. Lists are loaded in parallel, the verification fields are checked on
	/// Validate, and the window closes when Validate or Cancel returns true.
	/// </summary>
	public class ObservableWindowViewModel : ObservablePageViewModel
	{
		/// <summary>
		/// Action permettant de fermer la fenetre associée à la page
		/// </summary>
		public Action CloseMyAssociatedWindow { get; set; }

		/// <summary>
		/// Permet de vérifier que la fenetre a été correctement validée
		/// </summary>
		[Reactive] public bool Result { get; set; }

		/// <summary>
		/// Propriété permettant de savoir si nous devons montrer cette vue dans une ObservableWindow via une demande de ShowDialog ou Show
		/// </summary>
		[Reactive] public bool NeedToBeShowDialog { get; set; }

		/// <summary>
		/// Permets d'activer l'ajustement automatique entre la taille de la fenetre et son contenu pendant l'initialisation
		/// </summary>
		[Reactive] public bool AdjustSizeToContent { get; set; }

		/// <summary>
		/// Définit si nous devons au premier plan
		/// </summary>
		[Reactive] public bool IsTopMost { get; set; }

		/// <summary>
		/// Définit si nous devons afficher la bordure
		/// </summary>
		[Reactive] public bool ShowBorder { get; set; }

		/// <summary>
		/// Définit si nous devons fermer la fenetre si on clique à l'exterieur
		/// </summary>
		[Reactive] public bool CloseWhenClicOutside { get; set; }

		/// <summary>
		/// Le titre de la modal.
		/// </summary>
		/// <param name="title"></param>
		public ObservableWindowViewModel(string title, ObservableWindowViewModelConfiguration config = null) : base()
		{
			// Defaults are set before SetWindowConfiguration so that the config only overrides
			// them. ShowBorder is not set here and keeps false unless the config gives it.
			this.NeedToBeShowDialog = true;
			this.IsObservableWindowViewModel = true;
			this.HideBottomButtons = false;
			this.ShowOnlyClose = false;
			this.AdjustSizeToContent = true;
			this.IsTopMost = false;
			this.CloseWhenClicOutside = false;

			this.SetWindowConfiguration(config);

			//Pour ne rien changer en entrée et sortie
			this.Result = false;

			this.PageTitle = title;
		}

		/// <summary>
		/// Ajoute une liste a exécuter
		/// </summary>
		protected List<Task> ListTachesLoadList = new List<Task>();

		/// <summary>
		/// Task.Run starts the load at once on a thread-pool thread, not when Initialize runs.
		/// Initialize waits on a snapshot of the list, so a task added after that point is not
		/// awaited.
		/// </summary>
		public void AddLoadListTask(Func<Task> LoadListTask)
		{
			this.ListTachesLoadList.Add(Task.Run(() => LoadListTask()));
		}

		/// <summary>
		/// Méthode qui permet de charger des listes lors de l'initialisation
		/// </summary>
		protected override async Task Initialize()
		{
			//On Load les listes
			await Initialize_0_LoadListsAsync();

			//On attends les tâches
			await Task.WhenAll(this.ListTachesLoadList.ToArray());

			//On attends les evenements en réactif
			await Initialize_3_WhenAnyAsync();
		}

		/// <summary>
		/// Méthode à surcharger pour décrire l'action faire si la fenetre est "validée".
		/// Il n'exite pas ValidateAsync de base car si l'utilisateur ne surcharge pas on ferme sans rien faire, et donc on ne veut pas de message d'erreur.
		/// </summary>
		/// <returns></returns>
		public virtual async Task<bool> ValidateAsync()
		{
			// Returning true is what lets ValidateCommand close the window; an override returning
			// false keeps it open.
			this.Result = true;
			return true;
		}

		/// <summary>
		/// Méthode à surcharger pour décrire l'action faire si la fenetre est "cancelee".
		/// Il n'exite pas CancelAsync de base car si l'utilisateur ne surcharge pas on rajoute le paramètre a false à true
		/// </summary>
		/// <returns></returns>
		public virtual async Task<bool> CancelAsync()
		{
			// Result is set back to false so that callers reading it after close see the dialog as
			// not validated.
			this.Result = false;
			return true;
		}

		/// <summary>
		/// Méthode à surcharger pour charger les listes.
		/// Comme on ne sait pas chargé toutes les listes manipulable et que parfois des tâches asynchrones mettent du temps à
		/// être chargés et entraine ainsi une perte de temps, on décide d'ajouter <see cref="ListTachesLoadList"/> pour
		/// en ajouter autant que lesoin via <see cref="AddLoadListTask"/>. Chaque tâche pourra donc démarré en même temps.
		///
		/// Le but est bien sûr d'attendre à la fin de toutes les tâches.
		///
		/// Cependant, on ne peut pas les mélanger avec des WhenAny pour le moment.
		/// </summary>
		/// <returns></returns>
		public virtual async Task Initialize_0_LoadListsAsync()
		{
			// Overrides queue their loads through AddLoadListTask. Initialize waits for all of
			// them before Initialize_3_WhenAnyAsync, so reactive handlers see loaded lists.
			await Task.Delay(0);
			//à l'override dans Initialize_0_LoadListsAsync
		}

		/// <summary>
		/// Méthode à surcharger pour effectuer le dernier bloc de tâche d'initialisation.
		/// Cela permet d'effectuée les instructions en fonction des changements dynamiques des propriétées en Read/Write.
		/// </summary>
		/// <returns></returns>
		public virtual async Task Initialize_3_WhenAnyAsync()
		{
			await Task.Delay(0);
		}
		

		/// <summary>
		/// Méthode qui permets d'effectué les tâches de quoi faire lors de la fermeture de la fenetre.
		/// </summary>
		/// <returns></returns>
		public virtual async Task WhatToDoWhenClosedAsync()
		{
			await Task.Delay(0);
		}


		/**************************************   VALIDATE  *****************************************/

		public ReactiveCommand<object, Unit> ValidateCommand { get; private set; }
		/// <summary>
		/// The order is: field checks, then the ValidateAsync override, then close. A false at
		/// either step stops the sequence and leaves the window open. Closing is skipped when no
		/// close action is set.
		/// </summary>
		private async void ValidateAsync(object sender)
		{
			if (await this.SearchAndValidatePropertiesAsync())
			{
				if (await this.ValidateAsync())
				{
					if (CloseMyAssociatedWindow is { })
					{
						DispatcherService.Current.RunOnUI(() => { CloseMyAssociatedWindow(); });
					}
				}
			}
		}
		private void InitializeValidateCommand()
		{
			this.ValidateCommand = Command.Create(ValidateAsync, this);
		}


		/**************************************   CANCEL  *****************************************/

		public ReactiveCommand<object, Unit> CancelCommand { get; private set; }
		/// <summary>
		/// Cancel skips the field checks, so an invalid form can still be closed.
		/// </summary>
		private async void CancelAsync(object sender)
		{
			if (await this.CancelAsync())
			{
				if (CloseMyAssociatedWindow is { })
				{
					DispatcherService.Current.RunOnUI(() => { CloseMyAssociatedWindow(); });
				}
			}
		}
		private void InitializeCancelCommand()
		{
			this.CancelCommand = Command.Create(CancelAsync, this);
		}

        /// <summary>
        /// Initialiser les Commandes.
        /// </summary>
        protected override void InitializeCommands()
        {
            // Base commands are created first, then the Validate and Cancel commands.
            base.InitializeCommands();

            this.InitializeValidateCommand();
            this.InitializeCancelCommand();
        }

        /**************************************   Verification  *****************************************/

        public async Task<bool> SearchAndValidatePropertiesAsync()
		{
			// Reflection covers the public properties of the runtime type, including those
			// declared in subclasses.
			List<Verifications.IVerificationField> listVerificationsFields = new List<Verifications.IVerificationField>();

			//On récupère toutes les propriétés de ce ObservableViewModel
			foreach (var prop in this.GetType().GetProperties())
			{
				try
				{
					// A getter that throws, or an indexer (which needs arguments), lands in the
					// catch and is skipped.
					object val = prop.GetValue(this);
					// A null value fails the type test and is skipped.
					if (val is Verifications.IVerificationField)
						listVerificationsFields.Add(val as Verifications.IVerificationField);
				}
				catch (Exception e)
				{
					//Cette propriété ne peut pas être lue
				}
			}

			// With no verification fields, the list stays empty and All returns true, so
			// validation passes.
			List<bool> results = new List<bool>();

			//On lance les vérifications de chaques propriétés à verifier. Utile à implémenter manuellement pour répondre à des cas speciaux non gérables par le systeme
			foreach (var verif in listVerificationsFields)
			{
				// Every field is tested even after a failure, so each one can report its own
				// error. A thrown exception counts as KO and its message is shown.
				try
				{
					bool result = await verif.GoTestYourselfAsync(true);
					results.Add(result);
				}
				catch (Exception e)
				{
					results.Add(Verifications.KO);
					MessageBoxService.Current.ShowMessageBoxInformation(e.Message, true);
				}
			}

			//Renvoi si tous les éléments sont correctes.
			return results.All((x) => x == Verifications.OK);
		}

		public void SetWindowConfiguration(ObservableWindowViewModelConfiguration config = null)
		{
			// A null config, or a null field in it, keeps the current value. ShowTheWindow calls
			// this again, so its config wins over the one given to the constructor.
			this.NeedToBeShowDialog = (config is { } && config.NeedToBeShowDialog.HasValue) ? (bool)config.NeedToBeShowDialog : this.NeedToBeShowDialog;
			this.AdjustSizeToContent = (config is { } && config.AdjustSizeToContent.HasValue) ? (bool)config.AdjustSizeToContent : this.AdjustSizeToContent;
			this.HideBottomButtons = (config is { } && config.HideBottomButtons.HasValue) ? (bool)config.HideBottomButtons : this.HideBottomButtons;
			this.ShowBorder = (config is { } && config.ShowBorder.HasValue) ? (bool)config.ShowBorder : this.ShowBorder;
			this.ShowOnlyClose = (config is { } && config.ShowOnlyClose.HasValue) ? (bool)config.ShowOnlyClose : this.ShowOnlyClose;
			this.IsTopMost = (config is { } && config.IsTopMost.HasValue) ? (bool)config.IsTopMost : this.IsTopMost;
			this.CloseWhenClicOutside = (config is { } && config.CloseWhenClicOutside.HasValue) ? (bool)config.CloseWhenClicOutside : this.CloseWhenClicOutside;
		}

		public async Task<bool> ShowTheWindow(ObservableWindowViewModelConfiguration config = null)
		{
			this.SetWindowConfiguration(config);

			// The factory returns this instance, so the window shows this view model with the
			// settings just applied, and returns its awaited bool.
			return await new LazyViewModel<ObservableWindowViewModel>(() => this, false).AutoNavigateAsync();
		}
	}
}
