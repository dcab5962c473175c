/*
 * One rights row, which splits a security key name into menu, module and right labels and holds
 * the stored access, the group default access and whether the group column is shown.
 */
using SelvoFen.App.DataStores;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Reflection;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class SecurityKeyEditItemViewModel : ReactiveUI.ReactiveObject
    {
        [ReactiveUI.Fody.Helpers.Reactive]
        public string KeyName { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string Menu { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string Module { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string Droit { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool Access { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool DefaultAccess { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ShowSecurityGroup { get; set; }

        public SecurityKeyEditItemViewModel(string keyName, bool acces, bool defaultAccess, bool showSecurityGroup)
        {
            ShowSecurityGroup = showSecurityGroup;
            KeyName = keyName;

            // Parts are split on "__" and single underscores become spaces, so
            // "Ventes__Fiche_Client__Lecture" gives Menu "Ventes", Module "Fiche Client" and Droit
            // "Lecture". The split sits outside the try, so keyName must not be null.
            var arr = KeyName.Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                Menu = arr[0].Replace("_", " ");
                Module = arr[1].Replace("_", " ");
                Droit = arr[2].Replace("_", " ");
            }
            catch (Exception) { }

            Access = acces;
            DefaultAccess = defaultAccess;
        }
    }
}
