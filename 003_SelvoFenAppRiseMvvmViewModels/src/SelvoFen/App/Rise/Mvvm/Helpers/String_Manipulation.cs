using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class String_Manipulation
    {

        /// <summary>
        /// This table drives the decoding. Size is the exact length for fixed fields and the
        /// minimum for variable ones, and MaxSize is the upper bound. In mode Y, Size is the digit
        /// width that is always consumed. Entries are matched in list order by prefix, so a new
        /// code must not be placed after a shorter code that is its prefix.
        /// </summary>
        public static readonly List<GS1_Group> GS1_Groups = new List<GS1_Group>()
        {
            new GS1_Group(){ Code="00", GroupType= GS1_Group_Type.Digits, Size=18, Description = "Serial Shipping Container Code (SSCC-18)"  },
            new GS1_Group(){ Code="01", GroupType= GS1_Group_Type.Digits, Size=14, Description = "Shipping Contained Code (SSCC-14)"   },
            new GS1_Group(){ Code="02", GroupType= GS1_Group_Type.Digits, Size=14, Description = "Number of containers contained in another unit (used with AI 37)"   },
            new GS1_Group(){ Code="10", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=20, Description = "Batch Numbers"   },
            new GS1_Group(){ Code="11", GroupType= GS1_Group_Type.YYMMDD, Size=6, Description = "Production Date"   },
            new GS1_Group(){ Code="13", GroupType= GS1_Group_Type.YYMMDD, Size=6, Description = "Packaging Date"   },
            new GS1_Group(){ Code="15", GroupType= GS1_Group_Type.YYMMDD, Size=6, Description = "Sell By Date (Quality Control)"   },
            new GS1_Group(){ Code="17", GroupType= GS1_Group_Type.YYMMDD, Size=6, Description = "Expiration Date (Safety Control)"   },
            new GS1_Group(){ Code="20", GroupType= GS1_Group_Type.Digits, Size=2, Description = "Product Variant"   },
            new GS1_Group(){ Code="21", GroupType= GS1_Group_Type.Digits, Size=1, MaxSize=20, Description = "Serial Number"   },
            new GS1_Group(){ Code="22", GroupType= GS1_Group_Type.Digits, Size=1, MaxSize=29, Description = "HIBCC Quantity, Date, Batch and Link"   },
            new GS1_Group(){ Code="23", GroupMode=GS1_Group_Mode.X,  GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=19, Description = "Lot Number"   },
            new GS1_Group(){ Code="240", GroupType= GS1_Group_Type.Digits, Size=1, MaxSize=30, Description = "Additional Product Identification"   },
            new GS1_Group(){ Code="250", GroupType= GS1_Group_Type.Digits, Size=1, MaxSize=30, Description = "Second Serial Number"   },
            new GS1_Group(){ Code="310", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Net Weight in Kg (Used with AI 02)"   },
            new GS1_Group(){ Code="311", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Length/1st Dimension (Meters)"   },
            new GS1_Group(){ Code="312", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Width/Diameter/2nd Dimension (Meters)"   },
            new GS1_Group(){ Code="313", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Depth/Thickness/3rd Dimension (Meters)"   },
            new GS1_Group(){ Code="314", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Area (Square Meters)"   },
            new GS1_Group(){ Code="315", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Liters)"   },
            new GS1_Group(){ Code="316", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Cubic Meters)"   },
            new GS1_Group(){ Code="320", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Net Weight (Pounds)"   },
            new GS1_Group(){ Code="321", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Length/1st Dimension (Inches)"   },
            new GS1_Group(){ Code="322", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Length/1st Dimension (Feet)"   },
            new GS1_Group(){ Code="323", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Length/1st Dimension in (Yards)"   },
            new GS1_Group(){ Code="324", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Width/Diamater/2nd Dimension (Inches)"   },
            new GS1_Group(){ Code="325", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Width/Diameter/2nd Dimension (Feet)"   },
            new GS1_Group(){ Code="326", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Width/Diameter/2nd Dimension (Yards)"   },
            new GS1_Group(){ Code="327", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Depth/Thickness/Height/3rd Dimension (Inches)"   },
            new GS1_Group(){ Code="328", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Depth/Thickness/Height/3rd Dimension (Feet)"   },
            new GS1_Group(){ Code="329", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Depth/Thickness/Height/3rd Dimension (Yards)"   },
            new GS1_Group(){ Code="330", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Weight (Kg)"   },
            new GS1_Group(){ Code="331", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Length/1st Dimension (Meters)"   },
            new GS1_Group(){ Code="332", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Width/Diameter/2nd Dimension (Meters)"   },
            new GS1_Group(){ Code="333", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Depth/Thickness/3rd Dimension (Meters)"   },
            new GS1_Group(){ Code="334", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Area (Square Meters)"   },
            new GS1_Group(){ Code="335", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Volume (Liters)"   },
            new GS1_Group(){ Code="336", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Cubic Meters)"   },
            new GS1_Group(){ Code="340", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Weight (Pounds)"   },
            new GS1_Group(){ Code="341", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Length/1st Dimension (Inches)"   },
            new GS1_Group(){ Code="342", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Length/1st Dimension (Feet)"   },
            new GS1_Group(){ Code="343", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Length/1st Dimension in (Yards)"   },
            new GS1_Group(){ Code="344", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Width/Diamater/2nd Dimension (Inches)"   },
            new GS1_Group(){ Code="345", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Width/Diameter/2nd Dimension (Feet)"   },
            new GS1_Group(){ Code="346", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Width/Diameter/2nd Dimension (Yards)"   },
            new GS1_Group(){ Code="347", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Depth/Thickness/Height/3rd Dimension (Inches)"   },
            new GS1_Group(){ Code="348", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Depth/Thickness/Height/3rd Dimension (Feet)\t"   },
            new GS1_Group(){ Code="349", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Depth/Thickness/Height/3rd Dimension (Yards)"   },
            new GS1_Group(){ Code="350", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Area (Square Inches)"   },
            new GS1_Group(){ Code="351", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Area (Square Feet)"   },
            new GS1_Group(){ Code="352", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Area (Square Yards)"   },
            new GS1_Group(){ Code="353", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Area (Square Inches)"   },
            new GS1_Group(){ Code="354", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Area (Square Feet)"   },
            new GS1_Group(){ Code="355", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Area (Suqare Yards)"   },
            new GS1_Group(){ Code="356", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Net Weight (Troy Ounces)"   },
            new GS1_Group(){ Code="360", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Quarts)"   },
            new GS1_Group(){ Code="361", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Gallons)"   },
            new GS1_Group(){ Code="362", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Volume (Quarts)"   },
            new GS1_Group(){ Code="363", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Volume (Gallons)"   },
            new GS1_Group(){ Code="364", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Cubic Inches)"   },
            new GS1_Group(){ Code="365", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Cubic Feet)"   },
            new GS1_Group(){ Code="366", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Product Volume (Cubic Yards)"   },
            new GS1_Group(){ Code="367", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Volume (Cubic Inches)"   },
            new GS1_Group(){ Code="368", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Volume (Cubic Feet)"   },
            new GS1_Group(){ Code="369", GroupMode= GS1_Group_Mode.Y, GroupType= GS1_Group_Type.Digits, Size=6, Description = "Container Gross Volume (Cubic Yards)"   },
            new GS1_Group(){ Code="37", GroupType= GS1_Group_Type.Digits, Size=1, MaxSize=8, Description = "Number of Units Contained (Used with AI 02)"   },
            new GS1_Group(){ Code="400", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=29, Description = "Customer Purchase Order Number"   },
            new GS1_Group(){ Code="410", GroupType= GS1_Group_Type.Digits, Size=13, Description = "Ship To/Deliver To Location Code (EAN13 or DUNS code)"   },
            new GS1_Group(){ Code="411", GroupType= GS1_Group_Type.Digits, Size=13, Description = "Bill To/Invoice Location Code (EAN13 or DUNS code)"   },
            new GS1_Group(){ Code="412", GroupType= GS1_Group_Type.Digits, Size=13, Description = "Purchase From Location Code (EAN13 or DUNS code)"   },
            new GS1_Group(){ Code="420", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=9, Description = "Ship To/Deliver To Postal Code (Single Postal Authority)"   },
            new GS1_Group(){ Code="421", GroupType= GS1_Group_Type.Alphanumerical, Size=4, MaxSize=12, Description = "Ship To/Deliver To Postal Code (Multiple Postal Authority)"   },
            new GS1_Group(){ Code="8001", GroupType= GS1_Group_Type.Digits, Size=14, Description = "Roll Products - Width/Length/Core Diameter"   },
            new GS1_Group(){ Code="8002", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=20, Description = "Electronic Serial Number (ESN) for Cellular Phone"   },
            new GS1_Group(){ Code="8003", GroupType= GS1_Group_Type.Alphanumerical, Size=15, MaxSize=30, Description = "UPC/EAN Number and Serial Number of Returnable Asset"   },
            new GS1_Group(){ Code="8004", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "UPC/EAN Serial Identification"   },
            new GS1_Group(){ Code="8005", GroupType= GS1_Group_Type.Digits, Size=6, Description = "Price per Unit of Measure"   },
            new GS1_Group(){ Code="8100", GroupType= GS1_Group_Type.Digits, Size=6, Description = "Coupon Extended Code: Number System and Offer"   },
            new GS1_Group(){ Code="8101", GroupType= GS1_Group_Type.Digits, Size=10, Description = "Coupon Extended Code: Number System, Offer, End of Offer"   },
            new GS1_Group(){ Code="8102", GroupType= GS1_Group_Type.Digits, Size=2, Description = "Coupon Extended Code: Number System preceeded by 0"   },
            new GS1_Group(){ Code="90", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Mutually Agreed Between Trading Partners"   },
            new GS1_Group(){ Code="91", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="92", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="93", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="94", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="95", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="96", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="97", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="98", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   },
            new GS1_Group(){ Code="99", GroupType= GS1_Group_Type.Alphanumerical, Size=1, MaxSize=30, Description = "Internal Company Codes"   }
        };

        //une SSCC sous sa forme humainement compréhensible commence par le caractère 00 et fait 18 de longueurs
        public const string CODE_SSCC_PALETTE = "00";

        //un EAN-13(n.c.p) d'un atricle colis sous sa forme GS1 commence par le caractère 01 et fait 14 de longueurs
        //les 13 premiers sont le code ean-13 et le 14eme est le chiffre de contrôle
        public const string CODE_EAN_COLIS = "01";

        //un EAN-13(n.c.p) d'un atricle UVC sous sa forme GS1 commence par le caractère 02 et fait 14 de longueurs
        //les 13 premiers sont le code ean-13 et le 14eme est le chiffre de contrôle
        public const string CODE_EAN_UVC = "02";

        //un numéro de lot, erc, op... de longueur variable commence par le caractère 10 et fait jusqu'à 20 de longueurs
        public const string CODE_BATCH = "10";

        //une date de prod commence par le caractère 11 et fait 8 de longueurs soit
        //deux chiffres pour l’année
        //deux chiffres pour le mois
        //deux chiffres pour le jour
        public const string CODE_DATE_PROD = "11";

        // RFU 12 GS1 Reserved for Future Use.

        //une date de conditionnement commence par le caractère 13 et fait 8 de longueurs soit
        //deux chiffres pour l’année
        //deux chiffres pour le mois
        //deux chiffres pour le jour
        public const string CODE_DATE_PACKAGING = "13";

        //une date limite d’utilisation optimale de longueur fixe commence par le caractère 15 et fait 8 de longueurs soit
        //deux chiffres pour l’année
        //deux chiffres pour le mois
        //deux chiffres pour le jour
        public const string CODE_DLUO = "15";

        //une date d'expiration de longueur fixe commence par le caractère 17 et fait 8 de longueurs soit
        //deux chiffres pour l’année
        //deux chiffres pour le mois
        //deux chiffres pour le jour
        public const string CODE_DATE_EXPIRATION = "17";

        //une variante de produit de longueur fixe commence par le caractère 20 et fait 2 de longueurs
        public const string CODE_PROD_VAR = "20";

        //un numéro de série commence par le caractère 21 et fait jusqu’à 20 de longueurs pour identifier une unité logistique ou de vente
        public const string CODE_SERIAL_NUMBER = "21";

        //une sérialisation HIBCC de longueur variable commence par le caractère 22 et fait jusqu’à 29 caractères
        public const string CODE_HIBCC = "22";

        //un numéro de lot de longueur variable commence par le caractère 23 et fait jusqu’à 19 caractères
        public const string CODE_LOT = "23";

        //un identifiant complémentaire de produit de longueur variable commence par le caractère 240 et fait jusqu’à 30 caractères
        public const string CODE_ADDITIONAL_ID = "240";

        //un numéro de série 2 commence par le caractère 250 et fait jusqu’à 30 de longueurs
        public const string CODE_SCD_SERIAL = "250";

        //un poids net d'un article de longueur fixe commence par le caractère 310 et fait 6 de longueurs 
        public const string CODE_POID = "310";

        //une longueur d'un article en metre de longueur fixe commence par le caractère 311 et fait 6 de longueurs 
        public const string CODE_LONGUEUR_METRE = "311";

        //une largeur d'un article en metre de longueur fixe commence par le caractère 312 et fait 6 de longueurs 
        public const string CODE_LARGEUR_METRE = "312";

        //une profondeur d'un article en metre de longueur fixe commence par le caractère 313 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_METRE = "313";

         //une surface d'un article en metre carré de longueur fixe commence par le caractère 314 et fait 6 de longueurs 
        public const string CODE_AIR = "314";

         //un volume d'un article en litre de longueur fixe commence par le caractère 315 et fait 6 de longueurs 
        public const string CODE_VOLUME_LITRE = "315";

         //un volume d'un article en metre cube de longueur fixe commence par le caractère 316 et fait 6 de longueurs 
        public const string CODE_VOLUME_METRE_CARRE = "316";

        //un poids net d'un article en livre de longueur fixe commence par le caractère 320 et fait 6 de longueurs 
        public const string CODE_POID_NET = "320";

        //une longueur d'un article en inch de longueur fixe commence par le caractère 321 et fait 6 de longueurs 
        public const string CODE_LONGUEUR_INCH = "321";

        //une longueur d'un article en feet de longueur fixe commence par le caractère 322 et fait 6 de longueurs 
        public const string CODE_LONGUEUR_FEET = "322";

        //une longueur d'un article en yard de longueur fixe commence par le caractère 323 et fait 6 de longueurs 
        public const string CODE_LONGUEUR_YARD = "323";

        //une largeur d'un article en inch de longueur fixe commence par le caractère 324 et fait 6 de longueurs 
        public const string CODE_LARGEUR_INCH = "324";

        //une largeur d'un article en feet de longueur fixe commence par le caractère 325 et fait 6 de longueurs 
        public const string CODE_LARGEUR_FEET = "325";

        //une largeur d'un article en yard de longueur fixe commence par le caractère 326 et fait 6 de longueurs 
        public const string CODE_LARGEUR_YARD = "326";

        //une profondeur d'un article en inch de longueur fixe commence par le caractère 327 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_INCH = "327";

        //une profondeur d'un article en feet de longueur fixe commence par le caractère 328 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_FEET = "328";

        //une profondeur d'un article en yard de longueur fixe commence par le caractère 329 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_YARD = "329";

        //un poids brut d'un colis en kg de longueur fixe commence par le caractère 330 et fait 6 de longueurs 
        public const string CODE_POID_BRUT_COLIS = "330";

        //une longeur d'un colis en metre de longueur fixe commence par le caractère 331 et fait 6 de longueurs 
        public const string CODE_LONGEUR_COLIS_METRE = "331";

        //une largeur d'un colis en metre de longueur fixe commence par le caractère 332 et fait 6 de longueurs 
        public const string CODE_LARGEUR_COLIS_METRE = "332";

        //une profondeur d'à colis en metre de longueur fixe commence par le caractère 333 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_COLIS_METRE = "333";

        //une surface d'un colis en metre de longueur fixe commence par le caractère 334 et fait 6 de longueurs 
        public const string CODE_AIR_COLIS = "334";

        //un volume brut d'un colis en litre de longueur fixe commence par le caractère 335 et fait 6 de longueurs 
        public const string CODE_VOLUME_BRUT_COLIS_LITRE = "335";

        //un volume brut d'un colis en metre cube de longueur fixe commence par le caractère 336 et fait 6 de longueurs 
        public const string CODE_VOLUME_BRUT_COLIS_METRE_CARRE = "336";

        //un poids brut d'un colis en livre de longueur fixe commence par le caractère 340 et fait 6 de longueurs 
        public const string CODE_POID_NET_COLIS = "340";

        //une longueur d'un colis en inch de longueur fixe commence par le caractère 341 et fait 6 de longueurs 
        public const string CODE_LONGUEUR_INCH_COLIS = "341";

        //une longueur d'un colis en feet de longueur fixe commence par le caractère 342 et fait 6 de longueurs 
        public const string CODE_LONGUEUR_FEET_COLIS = "342";

        //une longueur d'un colis en yard de longueur fixe commence par le caractère 343 et fait 6 de longueurs 
        public const string CODE_LONGUEUR_YARD_COLIS = "343";

        //une largeur d'un colis en inch de longueur fixe commence par le caractère 344 et fait 6 de longueurs 
        public const string CODE_LARGEUR_INCH_COLIS = "344";

        //une largeur d'un colis en feet de longueur fixe commence par le caractère 345 et fait 6 de longueurs 
        public const string CODE_LARGEUR_FEET_COLIS = "345";

        //une largeur d'un colis en yard de longueur fixe commence par le caractère 346 et fait 6 de longueurs 
        public const string CODE_LARGEUR_YARD_COLIS = "346";

        //une profondeur d'un colis en inch de longueur fixe commence par le caractère 347 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_INCH_COLIS = "347";

        //une profondeur d'un colis en feet de longueur fixe commence par le caractère 348 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_FEET_COLIS = "348";

        //une profondeur d'un colis en yard de longueur fixe commence par le caractère 349 et fait 6 de longueurs 
        public const string CODE_PROFONDEUR_YARD_COLIS = "349";
        
        //une surface d'un article UVC en pouce carré de longueur fixe commence par le caractère 350 et fait 6 de longueurs 
        public const string CODE_AIR_INCH_UVC = "350";

        //une surface d'un article UVC en feet carré de longueur fixe commence par le caractère 351 et fait 6 de longueurs 
        public const string CODE_AIR_FEET_UVC = "351";

        //une surface d'un article UVC en yard carré de longueur fixe commence par le caractère 352 et fait 6 de longueurs 
        public const string CODE_AIR_YARD_UVC = "352";

        //une surface d'un colis en pouce carré de longueur fixe commence par le caractère 353 et fait 6 de longueurs 
        public const string CODE_AIR_INCH_COLIS = "353";

        //une surface d'un colis en feet carré de longueur fixe commence par le caractère 354 et fait 6 de longueurs 
        public const string CODE_AIR_FEET_COLIS = "354";

        //une surface d'un colis en yard carré de longueur fixe commence par le caractère 355 et fait 6 de longueurs 
        public const string CODE_AIR_YARD_COLIS = "355";
        
        //un poids net d'un article en once de longueur fixe commence par le caractère 356 et fait 6 de longueurs 
        public const string CODE_POID_NET_ONCE = "356";

        //un volume d'un article en quart de longueur fixe commence par le caractère 360 et fait 6 de longueurs 
        public const string CODE_VOLUME_PRODUIT_QUART = "360";

        //un volume d'un article en gallon de longueur fixe commence par le caractère 361 et fait 6 de longueurs 
        public const string CODE_VOLUME_PRODUIT_GALLON = "361";

        //un volume d'un colis en quart de longueur fixe commence par le caractère 362 et fait 6 de longueurs 
        public const string CODE_VOLUME_COLIS_QUART =  "362";

        //un volume d'un colis en gallon de longueur fixe commence par le caractère 363 et fait 6 de longueurs 
        public const string CODE_VOLUME_COLIS_GALLON = "363";

        //un volume d'un article en pouce de longueur fixe commence par le caractère 364 et fait 6 de longueurs 
        public const string CODE_VOLUME_PRODUIT_INCH = "364";

        //un volume d'un article en feet de longueur fixe commence par le caractère 365 et fait 6 de longueurs 
        public const string CODE_VOLUME_PRODUIT_FEET = "365";

        //un volume d'un article en yard de longueur fixe commence par le caractère 366 et fait 6 de longueurs 
        public const string CODE_VOLUME_PRODUIT_YARD = "366";

        //un volume d'un colis en pouce de longueur fixe commence par le caractère 367 et fait 6 de longueurs 
        public const string CODE_VOLUME_COLIS_INCH = "367";

        //un volume d'un colis en feet de longueur fixe commence par le caractère 368 et fait 6 de longueurs 
        public const string CODE_VOLUME_COLIS_FEET = "368";

        //un volume d'un colis en yard de longueur fixe commence par le caractère 369 et fait 6 de longueurs 
        public const string CODE_VOLUME_COLIS_YARD = "369";

        //un nombre d'unité contenu dans l'unité logistique commence par le caractère 37 et fait jusqu’à 8 caractère de longueur variable
        public const string CODE_NB_UVC = "37";

        //un bon de commande, bon d'achat de longueur variable commence par le caractère 400 et fait jusqu’à 29 caractères
        public const string CODE_CUSTOMER_PURCHASE_ORDER_NUMBER = "400";

        //un code de lieu de livraison (EAN13/SGGLN) de longeur fixe commence par le caractère 410 et fait 13 caractères de longeur
        public const string CODE_SHIP_LOCATION_CODE = "410";

        //un code de lieu de facturation (EAN13/SGGLN) de longeur fixe commence par le caractère 411 et fait 13 caractères de longueur
        public const string CODE_BILL_LOCATION_CODE = "411";

        //un code de lieu d'achat (EAN13/SGGLN) de longueur fixe commence par le caractère 412 et fait 13 caractères de longeur
        public const string CODE_PURCHASE_LOCATION_CODE = "412";

        //un code postal de lieu de livraison (code postal unique) de longeur variable commence par le caractère 420 et fait jusqu’à 9 caractères de longueur
        public const string CODE_SHIP_POSTAL_CODE = "420";

        //un code postal de lieu de livraison (code postal multiple) de longeur variable commence par le caractère 421 et fait de 4 à 12 caractères de longeur
        public const string CODE_BILL_POSTAL_CODE = "421";

        //une cote pour produit à rouler de longueur fixe commence par le caractère 8001 et fait 14 caractères de longueur
        public const string CODE_ROLL_PRODUCT_DIM = "8001";

        //un numéro de série électronique (téléphonie) de longeur variable, commence par le caractère 8002 et fait jusque 20 caractères
        public const string CODE_ESN = "8002";

        //un numéro d’article et de série de longeur variable commence par le caractère 8003 et fait de 15 à 30 caractères
        public const string CODE_RETURNALE_ASSET = "8003";

        //un code d’identification d'article de longueur variable commence par le caractère 8004 et fait jusqu’à 30 caractères
        public const string CODE_SI = "8004";
       
        //un prix par unité de mesure de lonqueur fixe commence par le caractère 8005 et fait 6 caractères de long
        public const string CODE_PRICE_PER_UNIT_OF_MESURE = "8005";
        
        /// <summary>
        /// These codes appear in GS1_Groups, and their lengths are defined there.
        /// </summary>
        public const string CODE_COUPON1 = "8100";
        public const string CODE_COUPON2 = "8101";
        public const string CODE_COUPON3 = "8102";
        public const string CODE_MUTUALLY_AGREED = "90";
        public const string CODE_INTERNAL1 = "91";
        public const string CODE_INTERNAL2 = "92";
        public const string CODE_INTERNAL3 = "93";
        public const string CODE_INTERNAL4 = "94";
        public const string CODE_INTERNAL5 = "95";
        public const string CODE_INTERNAL6 = "96";
        public const string CODE_INTERNAL7 = "97";
        public const string CODE_INTERNAL8 = "98";
        public const string CODE_INTERNAL9 = "99";

        /// <summary>
        /// This reads one field back out of an already human-readable "(code)value" string. It
        /// returns an empty string when no code starts with GS1_code.
        /// </summary>
        public static string GetString(string barcode, string GS1_code)
        {
            Dictionary<string, string> barCodeGS1 = new Dictionary<string, string>();

            // The text is split on '('. The empty piece before the first '(' has no ')' and is
            // skipped by the Contains check.
            string[] arrayCode1 = barcode.Split('(');

            foreach (var item in arrayCode1)
            {
                if (item.Contains(")"))
                {
                    string[] arrayCode2 = item.Split(')');

                    // Dictionary.Add throws if the same code appears twice in one barcode. Only
                    // the text between ')' and the next ')' is kept as the value.
                    barCodeGS1.Add(arrayCode2[0], arrayCode2[1]);
                }
            }

            string returnString = string.Empty;
            // The lookup is by prefix, so asking for "310" also finds "3102". When several keys
            // match, the first one in the dictionary's enumeration order is returned.
            if (barCodeGS1.Any(x => x.Key.StartsWith(GS1_code)))
            {
                returnString = barCodeGS1.FirstOrDefault(x => x.Key.StartsWith(GS1_code)).Value;
            }

            return returnString;
        }

        /// <summary>
        /// This returns an empty string when the content fits the type, and a French error message
        /// otherwise. A type with no case in the switch passes unchecked.
        /// </summary>
        private static string TestContentGS1(string content, GS1_Group_Type type)
        {
            int year, month, day;
            string sDay;
            switch (type)
            {
                case GS1_Group_Type.YYMMDD:

                    // A date must be exactly six digits in YYMMDD order, and the month must be
                    // between 1 and 12.
                    if (content.Length != 6) return "Contenu pas au format YYMMDD";
                    foreach (char c in content)
                    {
                        if (!Char.IsDigit(c)) return "Contenu pas au format YYMMDD";
                    }

                    year = Int32.Parse(content.Substring(0, 2));
                    month = Int32.Parse(content.Substring(2, 2));
                    if (month > 12 || month < 1) return "Contenu pas au format YYMMDD";
                    sDay = content.Substring(4, 2);
                    // A day of "00" is accepted and read as the last day of the month. The
                    // comparison reuses the "00" constant only because its value is the same. The
                    // two-digit year goes straight into DaysInMonth, so leap years are judged on
                    // that literal year number.
                    day = sDay == CODE_SSCC_PALETTE ? DateTime.DaysInMonth(year, month) : Int32.Parse(sDay);
                    if (day > DateTime.DaysInMonth(year, month) || day < 1) return "Contenu pas au format YYMMDD";
                    break;
                case GS1_Group_Type.Alphanumerical:
                    foreach (char c in content)
                    {
                        // Char.IsLetterOrDigit also accepts non-ASCII Unicode letters and digits.
                        // Only '-' and '/' are allowed as extra characters.
                        if (!Char.IsLetterOrDigit(c) && c != '-' && c != '/') return "Contenu pas au format Alphanumerique";
                    }
                    break;
                case GS1_Group_Type.Digits:
                    foreach (char c in content)
                    {
                        // Besides digits, the Digits format lets through ',' and '.'. This is
                        // needed for the decimal comma that mode Y inserts.
                        if (!Char.IsDigit(c) && c != ',' && c != '.') return "Contenu pas au format Digits";
                    }
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// This turns a raw scan into the "(code)value" form. Errors are not thrown: they come back
        /// as text starting with "*error*", and any exception is caught and turned into that form
        /// too. Empty, null, whitespace-only and strings of two characters or fewer are refused
        /// before any parsing.
        /// </summary>
        private static string ConvertToGS1CodeHumanReadable(string barcode)
        {
            string returnString;
            try
            {
                returnString = string.Empty;
                if (string.IsNullOrWhiteSpace(barcode))
                {
                    returnString = "*error*code barre vide ou null";
                    return returnString;
                }
                if (barcode.Length <= 2)
                {
                    returnString = "*error*code barre trop court";
                    return returnString;
                }
                // Parentheses are rejected because the output uses "(code)" as its delimiters, and
                // GetString splits on them. A raw parenthesis would make the result impossible to
                // read back.
                if (barcode.Contains("(") || barcode.Contains(")"))
                {
                    returnString = "*error*Présence de parenthèses dans la code barre - Code illisible";
                    return returnString;
                }

                // Every pass consumes at least the matched code, so the loop always shrinks the
                // text and stops once it is empty. It also returns at the first error, discarding
                // any fields already built.
                while (barcode.Length > 0)
                {
                    GS1_Group GS1_Current_Group = null;
                    // The first group whose Code is a prefix of the remaining text wins, so the
                    // order of GS1_Groups matters. A shorter code listed before a longer one that
                    // starts with it would hide the longer one (a "24" placed before "240", for
                    // example). No shown code is currently a prefix of another.
                    foreach (GS1_Group GS1_Group in GS1_Groups)
                    {
                        if (barcode.StartsWith(GS1_Group.Code))
                        {
                            GS1_Current_Group = GS1_Group;
                            barcode = barcode.Remove(0, GS1_Group.Code.Length);
                            break;
                        }
                    }

                    if (GS1_Current_Group == null)
                    {
                        returnString = "*error*code suivant de " + barcode + " non géré, contactez votre administrateur";
                        return returnString;
                    }

                    int xLen = 0, yLen = 0;
                    string content = string.Empty;
                    switch (GS1_Current_Group.GroupMode)
                    {
                        case GS1_Group_Mode.Normal:
                            if (GS1_Current_Group.IsVariable)
                            {
                                // A variable field ends at the first group separator (0x1D). The
                                // separator is consumed together with the content, so the next
                                // pass starts on the next code. The separator is searched
                                // ordinally, as Contains does: a culture-aware search ignores
                                // this control character and would find it at 0.
                                if (barcode.Contains(END_GROUP_CODE))
                                {
                                    int indice = barcode.IndexOf(END_GROUP_CODE, StringComparison.Ordinal);
                                    content = barcode.Substring(0, indice);
                                    if (content.Length < GS1_Current_Group.Size)
                                    {
                                        returnString = "*error*la longueur de la donnée associée au code " + barcode + " doit faire au minimum " + GS1_Current_Group.Size + " mais fait " + content.Length + " caractères";
                                        return returnString;
                                    }

                                    if (content.Length > GS1_Current_Group.MaxSize)
                                    {
                                        returnString = "*error*la longueur de la donnée associée au code " + barcode + " doit faire au maximum (avec un code de fin de valeur)" + GS1_Current_Group.MaxSize + " mais fait " + content.Length + " caractères, le code de fin de valeur est peut-être manquant";
                                        return returnString;
                                    }
                                    barcode = barcode.Remove(0, indice + END_GROUP_CODE.Length);
                                }
                                else
                                {
                                    // Without a separator, the field takes everything left, up to
                                    // MaxSize. Anything beyond MaxSize is parsed as the next code.
                                    if (barcode.Length < GS1_Current_Group.Size)
                                    {
                                        returnString = "*error*la longueur de la donnée associée au code " + barcode + " doit faire au minimum " + GS1_Current_Group.Size + " mais fait " + barcode.Length + " caractères";
                                        return returnString;
                                    }

                                    if (barcode.Length > GS1_Current_Group.MaxSize)
                                    {
                                        content = barcode.Substring(0, GS1_Current_Group.MaxSize);
                                        barcode = barcode.Remove(0, GS1_Current_Group.MaxSize);
                                    }
                                    else
                                    {
                                        content = barcode;
                                        barcode = barcode.Remove(0, barcode.Length);
                                    }
                                }
                            }
                            else
                            {
                                if (barcode.Length < GS1_Current_Group.Size)
                                {
                                    returnString = "*error*la longueur de la donnée associée au code " + barcode + " doit faire " + GS1_Current_Group.Size + " mais ne fait que " + barcode.Length + " caractères";
                                    return returnString;
                                }
                                content = barcode.Substring(0, GS1_Current_Group.Size);
                                barcode = barcode.Remove(0, GS1_Current_Group.Size);
                            }
                            break;

                        // Mode X reads one digit right after the code and uses it as the data
                        // length. Because it is a single digit, the length can only be 0 to 9. It
                        // is also written back into the output code.
                        case GS1_Group_Mode.X:
                            if (barcode.Length < 1)
                            {
                                returnString = "*error*Impossible de récupérer la longueur variable 'X' du code + " + GS1_Current_Group.Code + " de la suite du code barre : " + barcode; ;
                                return returnString;
                            }
                            string xString = barcode.Substring(0, 1);
                            barcode = barcode.Remove(0, 1);
                            try
                            {
                                xLen = Int32.Parse(xString);
                            }
                            catch (Exception)
                            {

                                returnString = "*error*la longueur 'X' n'est pas entier du code " + GS1_Current_Group.Code + " valeur récupérée : " + xString;
                                return returnString;
                            }
                            if (barcode.Length < xLen)
                            {
                                returnString = "*error*la longueur de la donnée associée au code " + barcode + " doit faire au minimum " + xLen + " mais fait " + barcode.Length + " caractères";
                                return returnString;
                            }

                            if (barcode.Length > xLen)
                            {
                                content = barcode.Substring(0, xLen);
                                barcode = barcode.Remove(0, xLen);
                            }
                            else
                            {
                                content = barcode;
                                barcode = barcode.Remove(0, barcode.Length);
                            }
                            break;

                        // Mode Y reads one digit right after the code and uses it as the decimal
                        // count for a fixed-width value. That digit is written back into the
                        // output code, so "3102" comes out as "(3102)".
                        case GS1_Group_Mode.Y:
                            if (barcode.Length < 1)
                            {
                                returnString = "*error*Impossible de récupérer la longueur variable 'X' du code + " + GS1_Current_Group.Code + " de la suite du code barre : " + barcode; ;
                                return returnString;
                            }
                            string yString = barcode.Substring(0, 1);
                            barcode = barcode.Remove(0, 1);
                            try
                            {
                                yLen = Int32.Parse(yString);
                            }
                            catch (Exception)
                            {

                                returnString = "*error*la longueur 'Y' n'est pas entier du code " + GS1_Current_Group.Code + " valeur récupérée : " + yString;
                                return returnString;
                            }
                            if (barcode.Length < yLen)
                            {
                                returnString = "*error*la longueur de la donnée associée au code " + barcode + " doit faire " + yLen + " mais ne fait que " + barcode.Length + " caractères";
                                return returnString;
                            }

                            // Mode Y always takes exactly Size characters, whatever the y digit
                            // is. The y digit only gives the number of decimals, not the field
                            // length. For example, "3102001250" gives code 310, y = 2 and content
                            // "001250".
                            content = barcode.Substring(0, GS1_Current_Group.Size);
                            barcode = barcode.Remove(0, GS1_Current_Group.Size);

                            if (yLen < GS1_Current_Group.Size && yLen > 0)
                            {
                                // décaler la virgule
                                content = content.Insert(GS1_Current_Group.Size - yLen, ",");
                            }
                            break;
                    }

                    // The format check runs after the content is cut out, so in mode Y it sees the
                    // inserted comma. That is why Digits accepts ',' and '.'.
                    string tempTestContent = TestContentGS1(content, GS1_Current_Group.GroupType);
                    if (!string.IsNullOrWhiteSpace(tempTestContent))
                    {
                        returnString = "*error*Erreur dans le contenu " + content + " du code " + barcode + " : " + tempTestContent;
                        return returnString;
                    }
                    // Each field is appended as "(code[x|y])content", for example
                    // "(10)ABC12(3102)0012,50". This is the form that GetString parses back.
                    returnString += "(" + GS1_Current_Group.Code + (GS1_Current_Group.GroupMode == GS1_Group_Mode.X ? xLen.ToString() : string.Empty) + (GS1_Current_Group.GroupMode == GS1_Group_Mode.Y ? yLen.ToString() : string.Empty) + ")" + content;
                }
            }
            catch (Exception e)
            {
                returnString = "*error*Exception non gérée : " + e.Message;
            }
            return returnString;
        }

        public static string ResetStringForScan(string content)
        {
            // A scan counts as wrapped only if both "*SOS*" and "*EOS*" appear. Otherwise the
            // input, including null, is returned unchanged and is not decoded.
            if (content != null && content.Contains(START_SCAN_CODE) && content.Contains(END_SCAN_CODE))
            {
                // Splitting "*SOS*data*EOS*" on '*' gives "", "SOS", "data", "EOS" and "", so
                // index 2 is the payload. This holds only when the start marker is at the very
                // start and the payload itself contains no '*'.
                var tb = content.Split(CHAR_AROUND_STARTANDSTOP_CODES);
                return ConvertToGS1CodeHumanReadable(tb[2]);
            } 

            return content;
        }

        /// <summary>
        /// Item1 is the decoded string and Item2 is the error. Exactly one of them is non-empty,
        /// and the "*error*" prefix decides which.
        /// </summary>
        public static Tuple<string, string> GetGS1(string content)
        {
            var valueUnCheck = ConvertToGS1CodeHumanReadable(content);
            if (valueUnCheck.StartsWith("*error*"))
            {
                return new Tuple<string, string>(string.Empty, valueUnCheck);
            }

            return new Tuple<string, string>(valueUnCheck, string.Empty);
        }

        /// <summary>
        /// The result is uppercase A to Z and 0 to 9, with nombredestring characters. A count of 0
        /// gives an empty string, and a negative count makes the StringBuilder constructor throw.
        /// </summary>
        public static string GenerateRandomString(int nombredestring)
        {
            var chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var stringbuilder = new StringBuilder(nombredestring);
            // A new Random is created on every call and seeded from the system clock.
            var random = new Random();

            for (int i = 0; i < nombredestring; i++)
            {
                int index = random.Next(chars.Length);
                stringbuilder.Append(chars[index]);
            }

            return stringbuilder.ToString();
        }


        /// <summary>
        /// '*' wraps the start and end markers and is also the character ResetStringForScan splits
        /// on.
        /// </summary>
        private const char CHAR_AROUND_STARTANDSTOP_CODES = '*';
        private const string START_SCAN_CODE = "*SOS*";
        /// <summary>
        /// 0x1D is the ASCII group separator. It ends variable-length fields.
        /// </summary>
        private const string END_GROUP_CODE = "\x1D";
        private const string END_SCAN_CODE = "*EOS*";

    }
}
