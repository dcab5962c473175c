/*
 * Builds an automatic chat entry recording a saved modification, stamped with the connected user's
 * identifier, name and photo. It can append a comment the user types in a blocking prompt, lets
 * the caller link the entry to its object, then inserts it through the chat data store.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Strings;
using System;
using System.Threading.Tasks;

namespace SelvoFen.Entities_Lists
{
    public static class ChatGenerator
    {
        #region Creation automatique de chat

        /// <summary>
        /// Returns the Tuple&lt;bool, long&gt; from AddEntityAsync unchanged. When
        /// actionToSetIdOfObject is null, the entry is stored without any link to idObject.
        /// </summary>
        public static async Task<Tuple<bool, long>> GenerateAndInsertChatAutomatic(string message, long idObject, Action<Vue_CHAT_List, long> actionToSetIdOfObject
            , bool askAdditionalCommentaire = false)
        {

            // Mise à jour du chat
            Vue_CHAT_List vCHAT = new Vue_CHAT_List()
            {
                Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant,
                Date_Saisie = DateTime.Now,
                Message = $"Mod. auto. sauvegardée : {message}",
                MappedInformation_Salarie_Saisie = $"{ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom} {ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom}",
                Fichier_Photo_Id = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Fichier_Photo,
            };
            if (askAdditionalCommentaire)
            {
                var entry = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text($"Saisir un commentaire à pointer à la modification :", true);
                var choice = entry?.Item1;
                var message_entered = entry?.Item2;
                // Only a confirmed, non-blank entry is appended. A cancelled dialog or a null
                // entry, which leaves choice null, adds the fallback text instead. Example:
                // message "Prix" with entry "ok" gives "Mod. auto. sauvegardée : Prix | ok".
                if ((choice == true) && !string.IsNullOrWhiteSpace(message_entered))
                {
                    vCHAT.Message += $" | {message_entered}";
                }
                else
                {
                    vCHAT.Message += $" | Pas de message complémentaire malgré la demande faite à l'utilisateur";
                }
            }

            if (actionToSetIdOfObject is not null)
            {
                actionToSetIdOfObject(vCHAT, idObject);
            }
            var quartier = await DataAccessService.Current.CHATDataStore.AddEntityAsync(vCHAT);
            return quartier;
        }
        #endregion

    }
}
