using System.ComponentModel;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// Steps of the product form a product screen overrides (ArticleEditItemViewModel.FieldHandlers.cs): the
    /// loading of the field values, the product's own insert or update, and the handlers of a
    /// field's change. Where each runs:
    /// - LoadFieldValuesAndInitialiseFieldsValues (and through it LoadFieldValues) at the end of
    ///   Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny, once the entity's values are in the
    ///   fields;
    /// - UpdateArticle from the product screen's SaveAsync, as its insert or update of the product;
    /// - FournisseurOnRaisePropertyChanged and UVC_Type_OnRaisePropertyChanged (the sales unit,
    ///   Unite_Vente) from this base's Initialize_4, the other field handlers and OnChange_Prix_Achat
    ///   from the product screen's Initialize_4, each on the user's changes of its field.
    /// </summary>
    public partial class BaseBase_ArticleEditItemViewModel<T>
    {
        /// <summary>
        /// Waits for the reference lists queued by Initialize_0_LoadListsAsync (the values the fields
        /// are chosen from); already loaded lists return at once.
        /// </summary>
        protected async Task LoadValues()
        {
            await Task.WhenAll(ListTachesLoadList.ToArray());
        }

        /// <summary>
        /// Field values a product screen loads on top of the entity's ones; none here.
        /// </summary>
        protected virtual async Task LoadFieldValues()
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// Loads the screen's own field values, then sets the values derived from them.
        /// </summary>
        protected virtual async Task LoadFieldValuesAndInitialiseFieldsValues()
        {
            await LoadFieldValues();
        }

        /// <summary>
        /// Insert or update of the product built from the screen. Null here: this base stores
        /// nothing, the product screen does it in its override.
        /// </summary>
        protected virtual async Task<T> UpdateArticle(T itemUI)
        {
            await Task.Delay(0);
            return null;
        }

        protected virtual void Validite_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void Article_Referent_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void Actif_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void IsRepFacturable_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void IsNotFacturable_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void UVC_Type_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void UVC_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void FournisseurOnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void OnChange_Prix_Achat(object sender, ControlValueChangedEventArgs e)
        {
        }
    }
}
