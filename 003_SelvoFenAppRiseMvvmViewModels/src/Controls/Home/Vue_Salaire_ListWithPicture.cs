/*
 * Builds an employee list item with a display label and a profile picture, starting from an
 * existing Vue_Salarie_List. The constructor runs one background task that queries
 * DataAccessService.Current for the employee's Conge, Formation and Fichier records, then blocks
 * until it finishes, so every property is set when construction returns. When withtemps is set, a
 * time annotation is picked in priority order: a Conge today, else a Formation today, else the
 * TeleTravail flags for the weekday. The picture path is a packaged default, and a bitmap is
 * loaded when the photo file is found.
 */
using SelvoFen.App.Services;
using SelvoFen.App.Extensions.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Microsoft.Win32;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Home
{
    public class Vue_Salaire_ListWithPicture : Vue_Salarie_List
    {
        #region Constants 

        /// <summary>
        /// Component pack path to the default image, assigned to PictureProfilePath before any
        /// photo lookup.
        /// </summary>
        const string DEFAULT_PICTURE_PROFILE_PATH = "/SelvoFen.App.Rise.Win;component/Images/Default/Default_User_Profile.jpg";

        #endregion
        #region Properties 

        /// <summary>
        /// [Reactive] has Fody weave change notification into the setter; the two plain properties
        /// below raise none.
        /// </summary>
        [Reactive]
		public string PictureProfilePath { get; set; }

        [Reactive]
        public IBitmap PictureProfile { get; set; }

        /// <summary>
        /// Set once, at the end of the constructor, from whether PictureProfile ended up non-null.
        /// </summary>
        public bool IsPictureProfile { get; set; }
        public string Libelle_Salarie { get; set; }

        #endregion
        #region Contructors 
        /// <summary>
        /// Leaves every property at its default, so PictureProfilePath stays null here.
        /// </summary>
        public Vue_Salaire_ListWithPicture()
        {
        }

        /// <summary>
        /// With withdate true, salarieItem.Date_Naissance must have a value or .Value throws inside
        /// the task, surfacing from Wait as an AggregateException.
        /// </summary>
        public Vue_Salaire_ListWithPicture(Vue_Salarie_List salarieItem, bool withdate = false, bool withtemps = false)
        {
         

            // Stays empty when no rule below matches, and is appended only when withtemps is true.
            string libelletps = "";

            // The lookups run on a thread-pool thread, so the property setters inside also run
            // there.
            var taskListRessource = Task.Run(async () =>
				{
                    if (withtemps)
                    {
						// Takes the first Conge for today; a null result from the store becomes
						// null through ?. and falls to the Formation branch.
						Vue_Conge_List CongeItem = (await DataAccessService.Current.CongeDataStore.GetCongeWithSalarieDateAsync(salarieItem.Identifiant, DateTime.Today))?.FirstOrDefault();
                        if (CongeItem != null)
                        {
                            // Entered for spans under two hours or when a flagged start or end
                            // falls today; e.g. Debut true and Date_Debut today gives
                            // "(Après-Midi)", and if Fin is also false with Date_Fin today, the
                            // second check runs last and "(Matin)" wins.
                            if ((((CongeItem.Date_Fin.Value - CongeItem.Date_Debut.Value).TotalHours < 2) || ((CongeItem.Debut != null && CongeItem.Date_Debut.Value.Date == DateTime.Today.Date) || (CongeItem.Fin != null && CongeItem.Date_Fin.Value.Date == DateTime.Today.Date))))
                            {
                                if (CongeItem.Debut == true && CongeItem.Date_Debut.Value.Date == DateTime.Today.Date)
                                    libelletps = "(Après-Midi)"; 
                                if (CongeItem.Fin == false && CongeItem.Date_Fin.Value.Date == DateTime.Today.Date)
                                    libelletps = "(Matin)";
							}
                            // Spans strictly between 0 and 2 hours override any half-day label
                            // with whole hours only, so 9:30 to 11:00 yields "(9h-11h)".
                            if ((((CongeItem.Date_Fin.Value - CongeItem.Date_Debut.Value).TotalHours < 2) && (CongeItem.Date_Fin.Value - CongeItem.Date_Debut.Value).TotalHours>0))
                                libelletps = "(" + CongeItem.Date_Debut.Value.Hour.ToString() + "h-" + CongeItem.Date_Fin.Value.Hour.ToString() + "h)";
						}
                        else
                        {
                            Vue_Formation_List formation = (await DataAccessService.Current.FormationDataStore.GetFormationWithSalarieDateAsync(salarieItem.Identifiant, DateTime.Today))?.FirstOrDefault();
                            if (formation!=null)
                            {
                                // When Constitution is true, a duration under 7 is shown as is (3
                                // gives "(3h)"); 7 or more leaves no label.
                                if (formation.Constitution == true)
                                {
                                    if (formation.Duree_Heure < 7)
                                        libelletps = "(" + formation.Duree_Heure.ToString() + "h)";
                                }
                                else
                                {
									// Otherwise exactly 7 hours or fewer goes to the else and is
									// shown directly, while longer ones are split across
									// participants.
									if (formation.Duree_Heure > 7)
                                    {
										// A null participant list counts as one participant.
										int NbParticipants = (await DataAccessService.Current.Formation_ParticipantsDataStore.GetItemsOfFormationAsync(formation.Identifiant))?.Count() ?? 1;
										double HeurepParticipant = Math.Round((double)(formation.Duree_Heure / NbParticipants) * 1, 0);
										// E.g. 20 hours over 4 participants gives 5, shown as
										// "(5h)"; a share of 7 or more adds nothing.
										if (HeurepParticipant<7)
                                            libelletps = "(" + HeurepParticipant.ToString() + "h)";								    
									}
                                    else
                                        libelletps = "(" + formation.Duree_Heure.ToString() + "h)";								

                                }

                            }
                            else
                            {
                                // Each weekday combines its morning and afternoon flags: both give
                                // "(Journée)", morning only "(Matin)", afternoon only
                                // "(Après-Midi)"; Saturday and Sunday have no case and keep the
                                // label empty.
                                switch (DateTime.Today.DayOfWeek)
                                {
                                    case DayOfWeek.Monday:
                                        if (salarieItem.TeleTravail_Lundi_Matin == true)
                                        {
                                            if (salarieItem.TeleTravail_Lundi_AM == true)
                                                libelletps = "(Journée)";
                                            else
                                                libelletps = "(Matin)";
                                        }
                                        else if (salarieItem.TeleTravail_Lundi_AM == true)
                                            libelletps = "(Après-Midi)";
                                        break;
                                    case DayOfWeek.Tuesday:
                                        if (salarieItem.TeleTravail_Mardi_Matin == true)
                                        {
                                            if (salarieItem.TeleTravail_Mardi_AM == true)
                                                libelletps = "(Journée)";
                                            else
                                                libelletps = "(Matin)";
                                        }
                                        else if (salarieItem.TeleTravail_Mardi_AM == true)
                                            libelletps = "(Après-Midi)";
                                        break;
                                    case DayOfWeek.Wednesday:
                                        if (salarieItem.TeleTravail_Mercredi_Matin == true)
                                        {
                                            if (salarieItem.TeleTravail_Mercredi_AM == true)
                                                libelletps = "(Journée)";
                                            else
                                                libelletps = "(Matin)";
                                        }
                                        else if (salarieItem.TeleTravail_Mercredi_AM == true)
                                            libelletps = "(Après-Midi)";
                                        break;
                                    case DayOfWeek.Thursday:
                                        if (salarieItem.TeleTravail_Jeudi_Matin == true)
                                        {
                                            if (salarieItem.TeleTravail_Jeudi_AM == true)
                                                libelletps = "(Journée)";
                                            else
                                                libelletps = "(Matin)";
                                        }
                                        else if (salarieItem.TeleTravail_Jeudi_AM == true)
                                            libelletps = "(Après-Midi)";
                                        break;
                                    case DayOfWeek.Friday:
                                        if (salarieItem.TeleTravail_Vendredi_Matin == true)
                                        {
                                            if (salarieItem.TeleTravail_Vendredi_AM == true)
                                                libelletps = "(Journée)";
                                            else
                                                libelletps = "(Matin)";
                                        }
                                        else if (salarieItem.TeleTravail_Vendredi_AM == true)
                                            libelletps = "(Après-Midi)";
                                        break;
                                }
                            }
                        }
                    }
					// First name, a space and last name, then " le " plus the birth day as dd/MM
					// when withdate is set, then libelletps when withtemps is set.
					Libelle_Salarie = salarieItem.Prenom + " " + salarieItem.Nom + (withdate == false ? string.Empty :" le " +  salarieItem.Date_Naissance.Value.ToString("dd/MM")) + (withtemps == true ? libelletps: string.Empty);
                    // The default path is set first and is not replaced when a photo loads, so the
                    // path always points to the packaged image.
                    PictureProfilePath = DEFAULT_PICTURE_PROFILE_PATH;


					Fichier fichier = await DataAccessService.Current.FichierDataStore.GetViewItemAsync(salarieItem.Fichier_Photo, false);

					// With no file record, PictureProfile keeps its previous value, null for a new
					// instance.
					if (fichier != null)
					{
						IBitmap imageBitmap = await fichier?.LoadImageAsync();
						PictureProfile = imageBitmap;
					}

                    // Evaluated after the load attempt, so it is false both when no file exists
                    // and when the load yields null.
                    IsPictureProfile = PictureProfile != null;

				});
			// Blocks the constructing thread until the task ends, including on the UI thread, and
			// rethrows any failure wrapped in an AggregateException.
			taskListRessource.Wait();				
        }

        #endregion
        #region Commands
        #endregion
    }
}
