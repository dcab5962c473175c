/*
 * Holds one legend entry, a label and a brush, as a ReactiveUI object whose [Reactive] properties
 * raise change notifications when set.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.VirtualGrid
{
    public class LegendeItem : ReactiveObject
    {
        [Reactive]
        public string Libelle { get; set; }

        [Reactive]
        public Brush Brush { get; set; }

        public LegendeItem(string libelle, Brush brush)
        {

            this.Libelle = libelle;
            this.Brush = brush;
        }
    }
}
