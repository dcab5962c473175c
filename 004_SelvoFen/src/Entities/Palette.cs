using System;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, une palette de marchandises
    /// </summary>
    public partial class Palette : Detail
    {
        #region Properties

        /// <summary>
        /// {cc21c3ea-c49c-4bc1-a73a-89c8f0e524bc|Detail|Dupliquer une palette}
        /// </summary>
        [Hide(true)]
        public long Detail { get; set; }

        /// <summary>
        /// {34e335ec-6650-4d6d-a02f-4d849d98ff0c|Numero|Numéro}
        /// </summary>
        [Title(ResourceKeys.Id1215)]
        public string Numero { get; set; }

        /// <summary>
        /// {e378792c-f2ab-4943-adc1-35d49b2d963b|Adresse_Depot}
        /// </summary>
        [Hide(true)]
        public long? Adresse_Depot { get; set; }

        /// <summary>
        /// {4d69c14a-349a-41ae-8cce-ffd319332e35|Date_Reception|Date de Réception}
        /// </summary>
        [Title(ResourceKeys.Id1208)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Reception { get; set; }

        /// <summary>
        /// {74643ef1-c472-4026-b41b-62cf24d7674c|Lot}
        /// </summary>
        [Hide(true)]
        public long? Lot { get; set; }

        /// <summary>
        /// {58f27bd0-34cf-4e0a-914f-732976f73a6f|Solde|Soldé}
        /// </summary>
        [Title(ResourceKeys.Id1223)]
        public bool Solde { get; set; }

        /// <summary>
        /// {c076702d-762a-464a-abff-2972c59ce7f2|Depot}
        /// </summary>
        [Hide(true)]
        public long? Depot { get; set; }

        /// <summary>
        /// {db71d951-a8fd-4c63-97ce-9bc7ef01d742|Poid_Net_Reception|Poid Net Réception}
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Id1216)]
        public double Poid_Net_Reception { get; set; }

        /// <summary>
        /// {5e587465-b44d-430f-9681-1a374aac501b|Commande_Fournisseur}
        /// </summary>
        [Hide(true)]
        public long? Commande_Fournisseur { get; set; }

        /// <summary>
        /// {05642a6e-8a33-45f3-840b-1544eedfd03b|Detail_Commande_Fournisseur}
        /// </summary>
        [Hide(true)]
        public long? Detail_Commande_Fournisseur { get; set; }

        /// <summary>
        /// {7048ed6f-4f6c-43ec-afbe-78ee89b9b52c|Avoir_Contenu_Client}
        /// </summary>
        [Hide(true)]
        public long? Avoir_Contenu_Client { get; set; }

        /// <summary>
        /// {4e37bca2-0430-4039-ae40-7b36f709e067|Utilisateur_Reception}
        /// </summary>
        [Hide(true)]
        public long? Utilisateur_Reception { get; set; }

        /// <summary>
        /// {dac4fa0b-fb88-4447-94cc-cf5cf780a5c8|Bloque|Bloqué}
        /// </summary>
        [Title(ResourceKeys.Id1206)]
        public bool Bloque { get; set; }

        /// <summary>
        /// {3ab7a878-4915-4484-9ab4-9748bdc7c44f|Commentaire_Blocage|Commentaire de blocage}
        /// </summary>
        [Title(ResourceKeys.Id1207)]
        public string Commentaire_Blocage { get; set; }

        /// <summary>
        /// {cacc9a79-c9a8-4928-897d-f43c86afc806|Bloque_Qualite|Bloqué Qualité}
        /// </summary>
        [Title("Blocage Qualité")]
        public bool Bloque_Qualite { get; set; }

        /// <summary>
        /// {7efdb6bc-1b5a-4e67-8fcf-39ab63014f4d|Quantite_Calculee_Dynamique|Quantité calculée dynamique}
        /// </summary>
        [Hide(true)]
        [Title("Quantité calculée automatique")]
        [Footer(FooterType.Sum)]
        public double Quantite_Calculee_Dynamique { get; set; }

        /// <summary>
        /// {defab75f-320f-4f7c-a84c-d5af48253c4c|Cout_Transport|Cout transport}
        /// </summary>
        [Hide(true)]
        public double? Cout_Transport { get; set; }

        /// <summary>
        /// {271cf366-9525-4f7c-af3c-d16a988c4b56|Cout_Revient|Cout de revient}
        /// </summary>
        [Hide(true)]
        public double? Cout_Revient { get; set; }

        /// <summary>
        /// {3bd5dbdd-7df1-4961-a5c5-428336b56ff6|Cout_Frais_Accessoire|Cout frais accessoire}
        /// </summary>
        [Hide(true)]
        public double? Cout_Frais_Accessoire { get; set; }

        /// <summary>
        /// {251ea282-32fb-401f-aeb2-bf06572528fa|Prix_Unitaire_Reel|Prix unitaire réel}
        /// </summary>
        [Hide(true)]
        public double? Prix_Unitaire_Reel { get; set; }

        /// <summary>
        /// {16f410b3-d2f6-44d9-ac8b-c9a678a06aeb|Cout_Transport_Reel|Cout transport réel}
        /// </summary>
        [Hide(true)]
        public double? Cout_Transport_Reel { get; set; }

        /// <summary>
        /// {d3ce7f8f-bd2f-49b7-837b-4fbfc124bd18|Cout_Frais_Accessoire_Reel|Cout frais accessoir réel}
        /// </summary>
        [Hide(true)]
        public double? Cout_Frais_Accessoire_Reel { get; set; }

        /// <summary>
        /// {4eabc277-3684-41dd-9ea6-d30704b9297d|Ristourne}
        /// </summary>
        [Hide(true)]
        public double? Ristourne { get; set; }

        /// <summary>
        /// {1589e239-526d-4c20-bc6f-f99d153ad526|Ristourne_Marge}
        /// </summary>
        [Hide(true)]
        public double? Ristourne_Marge { get; set; }

        /// <summary>
        /// {ebb3cc5d-3c88-430a-8890-23d79b7fafc2|Prix_Transport_Achete}
        /// </summary>
        [Hide(true)]
        public double? Prix_Transport_Achete { get; set; }

        /// <summary>
        /// {7eb7d3d2-7676-44b3-8ac2-b40ee2977af9|Depot_Reception|Dépot réception}
        /// </summary>
        [Hide(true)]
        public long? Depot_Reception { get; set; }

        /// <summary>
        /// {4f37e218-63f8-460f-825f-b91f11440750|Cout_Financier|Coût financier}
        /// </summary>
        [Hide(true)]
        public double? Cout_Financier { get; set; }

        /// <summary>
        /// {29e65eaf-967d-4562-9714-ca34b4597939|Cout_Stockage|Coût stockage}
        /// </summary>
        [Hide(true)]
        public double? Cout_Stockage { get; set; }

        /// <summary>
        /// {9cdec8dd-c8c3-4123-8ffc-5c63091dd5eb|Commande_Fournisseur_Retour}
        /// </summary>
        [Hide(true)]
        public long? Commande_Fournisseur_Retour { get; set; }

        /// <summary>
        /// {93b01172-9dfb-41c8-a8d6-03debf88dbb3|Surcharge_Fret|Surcharge Fret}
        /// </summary>
        [Hide(true)]
        public bool Surcharge_Fret { get; set; }
        #endregion
    }
}
