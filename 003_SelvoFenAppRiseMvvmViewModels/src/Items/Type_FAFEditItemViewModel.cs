using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;
using System;
using System.Data.Common;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// View model pour l'écran d'édition du type de FAF
    /// </summary>
    public class Type_FAFEditItemViewModel
            : ObservableEditItemViewModel<SelvoFen.Entities.Type_FAF>
    {
        public Type_FAFEditItemViewModel(SelvoFen.Entities.Type_FAF item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_FAF_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_FAF_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            IsAssurance = new();
            IsFretMaritime = new();
            IsTransportUsinePortO = new();
            IsTransport_Supp = new();
            IsREP = new();
            IsDouanes = new();
            EndConstructor();
        }

        /// <summary>
        /// Après avoir initialisé les caractéristiques spécifiques de l'entité et juste avant de vérifier les propriétés (verification rules)
        /// [SURCHARGE]. Initialisation spécifique (valeurs des propriétés) en fonction des caractéristiques de l'entitée
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Type_FAF item)
        {
            // Nothing specific to initialise for this type; awaiting a completed delay keeps the
            // override async without doing any work.
            await Task.Delay(0);
        }
        /// <summary>
        /// Définit pour chaque vérificationField si besoin les règles supplémentaires (verification rules)
        /// 
        /// !!! Se référer à DataAttributes pour les attributs communs [Validation(typeof(Verifications.VerificationRules), nameof(Verifications.VerificationRules.Send),  Options = new DataErrorInfoOptions...
        /// 
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize_5_VerificationRules(Type_FAF item)
        {
            // Awaiting a zero delay only satisfies the async signature; the rule below is set
            // synchronously.
            await Task.Delay(0);

            #region comme proto
            // The label must hold at least one non-whitespace character and is capped at 45
            // characters, shorter than the 255 used for the other types' labels.
            this.Libelle.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndMaxSize(SelvoFen.App.Rise.Mvvm.Verifications.String.NotEmptyOrWhitespace(x), x, 45));
            #endregion


        }
        #region propriété spécifiques :
        /// <summary>
        /// Obtient ou défini l'identifiant
        /// </summary>
        [Reactive]
        public VerificationField<Int64> Identifiant { get; set; }
        /// <summary>
        /// Obtient ou défini le libellé
        /// </summary>
        [Reactive]
        public VerificationField<string> Libelle { get; set; }
        /// <summary>
        /// Obtient ou défini si c'est une assurance
        /// </summary>
        [Reactive]
        public VerificationField<bool> IsAssurance { get; set; }
        /// <summary>
        /// Obtient ou défini si c'est du fret maritime
        /// </summary>
        [Reactive]
        public VerificationField<bool> IsFretMaritime { get; set; }
        /// <summary>
        /// Obtient ou défini si c'est un transport usine port origine
        /// </summary>
        [Reactive]
        public VerificationField<bool> IsTransportUsinePortO { get; set; }
        /// <summary>
        /// Obtient ou défini si c'est un transport supplémentaire
        /// </summary>
        [Reactive]
        public VerificationField<bool> IsTransport_Supp { get; set; }
        /// <summary>
        /// Obtient ou défini si c'est une REP
        /// </summary>
        [Reactive]
        public VerificationField<bool> IsREP { get; set; }
        /// <summary>
        /// Obtient ou défini si ce sont des douanes
        /// </summary>
        [Reactive]
        public VerificationField<bool> IsDouanes { get; set; }
        #endregion

        #region sauvegarde
        /// <summary>
        /// Ajoute ou met à jour l'entité selon si nous sommes en modification d'entité ou non
        /// </summary>
        /// <returns>Résultat du processus </returns>
        public override async Task<Tuple<bool, Int64>> SaveAsync()
        {
            // IsEditing decides between update and insert, so it must reflect whether the record
            // already exists; an insert of an existing record or an update of a new one goes to
            // the wrong store call.
            if (IsEditing) // il exsite déjà en base
            {
                // The tuple's bool reports success and the Int64 presumably carries the record's
                // identifier, as passed back by the data store.
                return await SelvoFen.App.Services.DataAccessService.Current.Type_FAFDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            // Sinon
            return await SelvoFen.App.Services.DataAccessService.Current.Type_FAFDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
