/*
 * Sends a technical sheet update for one article. The user ticks the update reasons, then Valider
 * gathers the recipients and extras into a PostData_MajFT and passes it to the article data store.
 * The constructor loads the reason list synchronously through GetCategoryAndroidList. Valider
 * continues only if the client-import window, opened with the article id, reports Result true. It
 * then asks for optional extra mail text and keeps prompting for attachments, copying each chosen
 * file into the PJ_ANNEXES folder.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelvoFen.InternalEntities;
using System.Collections.ObjectModel;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Security;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Send_MAJ_FTViewModel : ObservableViewModel
    {
        [Reactive]
        public Article Article { get; set; }

        [Reactive]
        public ObservableCollection<Entities_Lists.Vue_Raison_MAJ_FT_List> Raison_MAJ_FT_Selected { get; set; }

        [Reactive]
        public List<Entities_Lists.Vue_Raison_MAJ_FT_List> Raisons_MAJ_FT { get; set; }

        [Reactive]
        public bool Langue { get; set; }
    
        protected override async Task Initialize()
        {

        }

        protected override void InitializeMoreCommands()
        {
            
        }
        /// <summary>
        /// Lists the reasons of a technical sheet update before the window shows them.
        /// </summary>
        public Send_MAJ_FTViewModel(Article article) : base()
        {
            Article = article;
            Raison_MAJ_FT_Selected = new ObservableCollection<Entities_Lists.Vue_Raison_MAJ_FT_List>();
            Raisons_MAJ_FT = new List<Entities_Lists.Vue_Raison_MAJ_FT_List>();
            // Blocks the constructor until the reason list arrives, so the view binds to a loaded
            // list.
            Task.Run(async () => await GetCategoryAndroidList()).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            
            base.Dispose();
        }


        public async Task Valider()
        {
            // Without an article, nothing is sent and only an information message appears.
            if (Article is object)
            {
                try
                {    
                    var contenu = new PostData_MajFT();
                    foreach (var item in Raison_MAJ_FT_Selected)
                    {
                        contenu.raison_maj_ftselected.Add(item.Identifiant);
                    }                   

                    // The key argument falls back to 0 when Article is null.
                    Import_Email_ClientViewModel ImportVM = Window_Displayer_Service.Current.Get<Import_Email_ClientViewModel>(Window_Displayer_Service_Keys.Import_Email_Client, Article?.Identifiant ?? 0);
                    // A null view model, or a Result other than true, ends Valider without
                    // building or sending anything more.
                    if (ImportVM?.Result == true)
                    {
                        // Only the rows ticked in the import window add their client Identifiant
                        // to the recipients.
                        foreach (SelectableObject<Entities_Lists.Vue_Client_List> item in ImportVM.List.Where((SelectableObject<Entities_Lists.Vue_Client_List> cli) => cli.Selected))
                        {
                            contenu.clientsselected.Add(item.Item.Identifiant);
                        }

                        contenu.langue = Langue;
                    
                        contenu.idsalarie = ShellViewModel.Current.ConnectedUser.Salarie.GetValueOrDefault();
                        contenu.idarticle = Article?.Identifiant??0;


                        string PJ = String.Empty;
                        // If the user declines, or cancels the entry so that Item1 is false,
                        // contenuSupp keeps whatever value PostData_MajFT gives it by default.
                        if(Services.MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Avez-vous un contenu supplémentaire à renseigner dans le mail ?",true))
                        {
                            var out_message = Services.MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Votre contenu supplémentaire : ",true);
                            if (out_message.Item1)
                            {
                                contenu.contenuSupp = out_message.Item2;
                            }
                        }
                            // The prompt repeats after every attempt, so the user can add any
                            // number of files, and answering no ends the loop. Cancelling the file
                            // dialog simply asks again.
                            while (Services.MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Avez-vous une pièce-jointe supplémentaire à ajouter ?", true))
                        {
                            OpenFileDialog openFileDialog = new OpenFileDialog();

                            if (openFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                string annexe = openFileDialog.FileName;
                                string nomFichier = Path.GetFileName(annexe);
                                
                                string destinationAnnexe = Path.Combine(FoldersLocations.PJ_ANNEXES, nomFichier);

                                try
                                {
                                    // The overwrite flag is true, so a file of the same name
                                    // already in PJ_ANNEXES is replaced.
                                    File.Copy(annexe, destinationAnnexe, true);
                                    
                                    // The folder and the bare file name go into two parallel
                                    // lists, one entry each per copied file, so entries at the
                                    // same index belong together.
                                    contenu.fichiersSupp.Add(FoldersLocations.PJ_ANNEXES);
                                    contenu.nomFichiersSupp.Add(nomFichier);
                                }
                                catch (Exception ex)
                                {
                                    // A failed copy adds nothing to either list, and the loop goes
                                    // on to the next prompt.
                                    Services.MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'ajout de la pièce jointe (ex:" + ex.Message + ").", true);
                                }

                            }
                        }

                        Services.DataAccessService.Current.ArticleDataStore.SendFtMAJAsync(contenu);
                    }
                }
                catch(Exception ex)
                {
                    // Any exception from the import window, the dialogs or the building of the
                    // payload ends here as a flyout that shows its message.
                    FlyoutService.Current.ShowFlyout("Erreur", ex.Message);
                }
            }

            else
            MessageBoxService.Current.ShowMessageBoxInformation("Merci de saisir un article ainsi qu'un fichier à envoyer.", true);
        }

        /// <summary>
        /// Returns the chosen path together with a stream opened on that file, or null when no file
        /// is chosen or the file cannot be opened; the caller owns the stream and must dispose of
        /// it.
        /// </summary>
        public Tuple<string, Stream> OpenFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;

            openFileDialog.ShowDialog();

            // FileName stays empty when the user cancels the dialog.
            if (openFileDialog.FileName != String.Empty)
            {
                try
                {
                    return new Tuple<string, Stream>(openFileDialog.FileName, openFileDialog.OpenFile());

                }
                catch (IOException)
                {
                    // An IOException, for example when another program holds the file open, shows
                    // a flyout and then falls through to return null.
                    App.Services.FlyoutService.Current.ShowFlyout(SelvoFen.Strings.Helpers.Translation.GetTranslation(ResourceKeys.Fichier__Ouvert__MessageErreur), "Ajout impossible du fichier " + openFileDialog.FileName + "veuillez le fermer.");
                }
                catch (Exception ex)
                {

                    throw ex;
                }

            }

            return null;
        }

       

        private async Task GetCategoryAndroidList()
        {
            
            // The ?. leaves Raisons_MAJ_FT null if the store returns null.
            Raisons_MAJ_FT = (await Services.DataAccessService.Current.Raison_MAJ_FTDataStore.GetViewItemsAsync())?.ToList();

        }

    }
}
