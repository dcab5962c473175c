/*
 * Wraps one chat entry for display: it works out whether the connected user wrote it and loads the
 * author's profile image from the file store. Subscriptions set up in the constructor rerun these
 * steps whenever the entry's author or photo id changes, and IsPictureProfile tracks whether an
 * image is loaded.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Extensions.Entities;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.Entities_Lists
{
    public class ChatLoader : ReactiveObject
    {
        #region Constantes
        private const string DEFAULT_PICTURE_PROFILE_PATH = "/SelvoFen.App.Rise.Win;component/Images/Default/Default_User_Profile.jpg";
        #endregion

        #region Objets ReadOnly

        readonly bool isLoaded;
        #endregion

        #region Propriétés

        [Reactive]
        public Vue_CHAT_List ChatItem { get; set; }
        [Reactive]
        public string PictureProfilePath { get; set; }

        [Reactive]
        public IBitmap PictureProfile { get; set; }

        [ObservableAsProperty]
        public bool IsPictureProfile { get; }
        public bool IsFromMe {  get; set; }

        #endregion

        #region Constructeurs

        public ChatLoader(Vue_CHAT_List chatItem)
        {
            // A null item becomes an empty entry, so the WhenAnyValue chains below always have an
            // object to observe.
            ChatItem = chatItem ?? new Vue_CHAT_List();
            PictureProfilePath = DEFAULT_PICTURE_PROFILE_PATH;
            PictureProfile = null;

            // Recomputed on each change of the author identifier. With no connected user, it is
            // true only when Salarie_Saisie is also null.
            this.WhenAnyValue(x => x.ChatItem.Salarie_Saisie).Subscribe(x =>
            {
                IsFromMe = x == ShellViewModel.Current.ConnectedUser?.Identifiant;
            });
            this.WhenAnyValue(x => x.PictureProfile).Select(x=>x is not null).ToPropertyEx(this, x => x.IsPictureProfile);
            // Fires once at construction and again on each photo id change. A failing load is
            // caught and leaves no picture, so IsPictureProfile becomes false.
            this.WhenAnyValue(x => x.ChatItem.Fichier_Photo_Id).Subscribe(async x =>
            {
                try
                {
                    await LoadImageAsync();
                }
                catch (Exception)
                {
                    PictureProfile = null;
                }
            });
        }
        #endregion 

        #region Méthodes
        public async Task LoadImageAsync()
        {
            // Cleared first so a previous image does not remain when the new id is null or no file
            // is found.
            PictureProfile = null;
            if (ChatItem?.Fichier_Photo_Id != null)
            {
                var fichier = await DataAccessService.Current.FichierDataStore.GetViewItemAsync(ChatItem?.Fichier_Photo_Id);
                if (fichier != null)
                {
                    PictureProfile = await fichier?.LoadImageAsync();
                }
            }
        }
        #endregion

    }
}
