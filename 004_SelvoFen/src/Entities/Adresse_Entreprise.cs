/*
 * Extends Adresse with long values named Adresse, Entreprise and Type_Adresse, two titled comment
 * strings, and a run of certification flags, each paired with a nullable validity date. Every
 * certification pair, the EDI_GLN string, the Hayon flag and the opening window carry Hide(true).
 * Within this class, only the two comment strings carry a Title.
 */
using System;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
  /// <summary>
  /// Inherits Adresse1 through Pays from Adresse, so an instance holds both its own address text
  /// and a separate long value named Adresse.
  /// </summary>
  public class Adresse_Entreprise : Adresse
  {
    #region Autoimplemented Properties
    public long Adresse { get; set; }
    public long Entreprise { get; set; }
    public long Type_Adresse { get; set; }

    [Title("Commentaire de Livraison")]
    public string Commentaire_Livraison { get; set; }

    [Title("Commentaire d'Enlèvement")]
    public string Commentaire_Enlevement { get; set; }

    /// <summary>
    /// Each Certifie_X bool is followed by a Certifie_X_Date_Validite that uses
    /// StringFormatStandard.DateSansHeure. The flag defaults to false and the date to null, and the
    /// two are set independently, so a pair can hold true with no date or a date with false.
    /// </summary>
    [Hide(true)]
    public bool Certifie_IFS { get; set; }
      
    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_IFS_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_BRC { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_BRC_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_FSSC { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_FSSC_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_BIO { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_BIO_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_MSC { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_MSC_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_HALAL { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_HALAL_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_CASHER { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_CASHER_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_RSPO { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_RSPO_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_RSE { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_RSE_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_SMETA_SEDEX { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_SMETA_SEDEX_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_BSCI { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_BSCI_Date_Validite { get; set; }

    [Hide(true)]
    public bool Certifie_SA8000 { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_SA8000_Date_Validite { get; set; }

    /// <summary>
    /// Certifie_Autre is the only certification that carries a free-text label,
    /// Certifie_Autre_Libelle, which is declared after its date.
    /// </summary>
    [Hide(true)]
    public bool Certifie_Autre { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Hide(true)]
    public DateTime? Certifie_Autre_Date_Validite { get; set; }

    [Hide(true)]
    public string Certifie_Autre_Libelle { get; set; }

    /// <summary>
    /// Plain string marked Hide(true); this class imposes no format or length on it.
    /// </summary>
    [Hide(true)]
    public string EDI_GLN { get; set; }

    [Hide(true)]
    public bool Hayon { get; set; }

    /// <summary>
    /// Ouverture_Debut and Ouverture_Fin are nullable TimeSpan values that can each be null on
    /// their own; this class enforces no order between them.
    /// </summary>
    [Hide(true)]
    public TimeSpan? Ouverture_Debut { get; set; }

    [Hide(true)]
    public TimeSpan? Ouverture_Fin { get; set; }
    #endregion
  }
}
