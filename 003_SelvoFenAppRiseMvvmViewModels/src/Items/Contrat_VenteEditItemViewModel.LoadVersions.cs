/*
 * Loads a sales contract's transports and detail lines, sorts the details into ten version
 * buckets, and copies the highest filled version into the next bucket. Initialize_2_NNAsync runs
 * the base initialization, fetches transports and details, wraps each detail in a view model whose
 * parent is this view model, and assigns it to a bucket by its Version. Version 1 lines get their
 * child article check before the parent line state is computed. ClickBouton_Clone_Version reads
 * the buckets, so it depends on initialization having filled them.
 */
#region Using Directives

using FluentFTP.Helpers;

using SelvoFen.Extensions;
using SelvoFen.Strings;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reactive;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using SelvoFen.App.Rise.Mvvm.Helpers;
using ReactiveUI;
using Splat;
using Telerik.Windows.Data;
using System.Runtime.Remoting;
using Telerik.Windows.Controls.GridView;
using Microsoft.Office.Interop.Outlook;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        public override async Task Initialize_2_NNAsync(Contrat_Vente item)
        {
            // The base contract initialization finishes before any transport or detail is loaded.
            await base.Initialize_2_NNAsync(item);

            // A null item sends identifier 0 to the store, and a null result from the store leaves
            // Contrat_Vente_Transports null rather than an empty list.
            Contrat_Vente_Transports = (await DataAccessService.Current.Contrat_Vente_TransportDataStore.GetItemsOfContrat_VenteAsync(item?.Identifiant ?? 0))?.Select(x => new Contrat_Vente_TransportItemViewModel(x)).AsBindingList();


            // Sorting by Identifiant fixes the order inside every bucket: details with ids 7, 3
            // and 5 end up as 3, 5, 7, and version copies are made in that order.
            IOrderedEnumerable<Vue_Detail_Contrat_Vente_List> dets = (await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync(item)).OrderBy(det => det.Identifiant);

            // Each detail view model is given this view model as its parent.
            List<Detail_Contrat_VenteItemViewModel> detailViewModels = dets.Select(x => {
                Detail_Contrat_VenteItemViewModel viewModel = new Detail_Contrat_VenteItemViewModel(this, x);
                return viewModel;
            }).ToList();

            // Bucket 1 takes every version up to 1, so a line with version 0 also lands here.
            Details_Version1.Value = detailViewModels.Where(x => x.Version <= 1).AsBindingList();


            // The child article check runs only on version 1 lines. The callback is async, and
            // this call is awaited, so the checks are finished before the parent state is
            // computed below.
            await (Details_Version1?.Value?.ForEachAsync_Securise(async (x) =>
            {
                // Each line finishes loading before its child article is checked.
                await x.WaitUntilEndOfLoadingAsync();
                await x.CheckArticleEnfant();
            }) ?? Task.CompletedTask);

            // Runs only after all version 1 checks have completed, and before buckets 2 to 10 are
            // filled.
            await this.CalculEtatLignesParentReferent();

            Details_Version2.Value = detailViewModels.Where(x => x.Version == 2).AsBindingList();
            Details_Version3.Value = detailViewModels.Where(x => x.Version == 3).AsBindingList();
            Details_Version4.Value = detailViewModels.Where(x => x.Version == 4).AsBindingList();
            Details_Version5.Value = detailViewModels.Where(x => x.Version == 5).AsBindingList();
            Details_Version6.Value = detailViewModels.Where(x => x.Version == 6).AsBindingList();
            Details_Version7.Value = detailViewModels.Where(x => x.Version == 7).AsBindingList();
            Details_Version8.Value = detailViewModels.Where(x => x.Version == 8).AsBindingList();
            Details_Version9.Value = detailViewModels.Where(x => x.Version == 9).AsBindingList();
            // Bucket 10 takes every version from 10 up, so a line with version 12 is shown here.
            Details_Version10.Value = detailViewModels.Where(x => x.Version >= 10).AsBindingList();
        }
        /// <summary>
        /// Because the method is async void, callers cannot await the copy or know when it has
        /// finished.
        /// </summary>
        public async void ClickBouton_Clone_Version()
        {
            // Task.Delay(0) returns a task that has already completed, so the method keeps running
            // synchronously until the first DuplicateAsync.
            await Task.Delay(0);
            Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> from = null;
            Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> to = null;


            // Buckets are checked from highest to lowest. A filled bucket 10 has no next bucket,
            // so nothing is copied. Otherwise the first filled bucket is the source and the one
            // above it is the target. For example, if buckets 1 and 2 hold lines and bucket 3 is
            // empty, bucket 2 is copied into bucket 3 and Details_Version3_Selected is set.
            if (Details_Version10?.Value?.Any() ?? false)
            {
                return;
            }
            else if (Details_Version9?.Value?.Any() ?? false)
            {
                to = Details_Version10;
                from = Details_Version9;
                Details_Version10_Selected = true;
            }
            else if (Details_Version8?.Value?.Any() ?? false)
            {
                to = Details_Version9;
                from = Details_Version8;
                Details_Version9_Selected = true;
            }
            else if (Details_Version7?.Value?.Any() ?? false)
            {
                to = Details_Version8;
                from = Details_Version7;
                Details_Version8_Selected = true;
            }
            else if (Details_Version6?.Value?.Any() ?? false)
            {
                to = Details_Version7;
                from = Details_Version6;
                Details_Version7_Selected = true;
            }
            else if (Details_Version5?.Value?.Any() ?? false)
            {
                to = Details_Version6;
                from = Details_Version5;
                Details_Version6_Selected = true;
            }
            else if (Details_Version4?.Value?.Any() ?? false)
            {
                to = Details_Version5;
                from = Details_Version4;
                Details_Version5_Selected = true;
            }
            else if (Details_Version3?.Value?.Any() ?? false)
            {
                to = Details_Version4;
                from = Details_Version3;
                Details_Version4_Selected = true;
            }
            else if (Details_Version2?.Value?.Any() ?? false)
            {
                to = Details_Version3;
                from = Details_Version2;
                Details_Version3_Selected = true;
            }
            else if (Details_Version1?.Value?.Any() ?? false)
            {
                to = Details_Version2;
                from = Details_Version1;
                Details_Version2_Selected = true;
            }

            // When every bucket is empty, both stay null and nothing is copied.
            if (from != null && to != null)
            {
                foreach (Detail_Contrat_VenteItemViewModel det in from.Value)
                {
                    Detail_Contrat_VenteItemViewModel newDetail = (await det.DuplicateAsync());
                    // A copy of a version 4 line gets version 5, matching the target bucket.
                    newDetail.Version = det.Version + 1;
                    to.Value.TryToAdd(newDetail);
                }
            }
        }
    }
}
