/*
 * Two nullable int fields, POIDS and NB_PALETTE, with no logic.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Limitte_Preparation
    {
        public int? POIDS { get; set; }

        public int? NB_PALETTE { get; set; }
    }
}
