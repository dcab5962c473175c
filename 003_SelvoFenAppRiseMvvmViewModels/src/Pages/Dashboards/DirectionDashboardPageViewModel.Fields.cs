using System;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
	public partial class DirectionDashboardPageViewModel
	{
		/// <summary>
		/// Backing fields of the figures the PurchaseFigures piece declares with explicit accessors
		/// (CA_DEPOT_NOVEMBRE_1 to CA_ACHATS_DEPOT_JUIN), in the order of those properties.
		/// </summary>
		private Double acuj, acuk, acul, acum, acun, acuo, acup, acuq, acur, acus;
		private Double acut, acuu, acuv, acuw, acux, acuy, acuz, acva, acvb, acvc;
		private Double acvd, acve, acvf, acvg, acvh, acvi, acvj, acvk, acvl, acvm;
		private Double acvn, acvo, acvp, acvq, acvr, acvs, acvt, acvu, acvv, acvw;
		private Double acvx, acvy, acvz, acwa, acwb, acwc, acwd, acwe, acwf, acwg;
		private Double acwh, acwi, acwj, acwk, acwl, acwm, acwn, acwo, acwp, acwq;
		private Double acwr;
	}
}
