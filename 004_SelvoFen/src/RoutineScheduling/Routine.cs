/*
 * Lists the 59 scheduled routines, each carrying a French Description label from
 * System.ComponentModel. Code that wants the text must read the attribute through reflection,
 * because the enum only declares it. The members have no explicit values, so they are numbered in
 * declaration order from RoutineLogsWS = 0 up to RoutineEDI_MTA = 58.
 */
using System.ComponentModel;

namespace SelvoFen.RoutineScheduling
{
    /// <summary>
    /// Because the numbering is implicit, inserting a member in the middle or reordering shifts
    /// every later value by one. For example, a new member placed before RoutineVIES would move it
    /// from 2 to 3, and any number saved earlier would then name a different routine.
    /// </summary>
    public enum Routine
    {
        /// <summary>
        /// Each attribute applies only to the member directly under it, so moving a member without
        /// its Description line attaches the wrong label.
        /// </summary>
        [Description("Envoi des logs Webservices")]
        RoutineLogsWS,
        /// <summary>
        /// This member is itself a routine, and its label says it recalculates the planning of the
        /// routines still to come.
        /// </summary>
        [Description("Recalcul de la planification des routines à venir")]
        RoutinePlanificationRoutines,
        [Description("Values des numéro intracommunautaires (VIES)")]
        RoutineVIES,
        [Description("Congés - Envoi des mails (créations et validations)")]
        RoutineConge_Creation_Validation,
        [Description("Récupération/Synchronisation des Calendriers")]
        RoutineRecuperationAppointments,
        [Description("Alerting - Articles créés de la semaine")]
        RoutineAlerteArticlesCreesSemaine,
        [Description("Alerting - Clients créés de la semaine")]
        RoutineAlerteClientsCreesSemaine,
        [Description("Alerting - Commandes client à partir")]
        RoutineAlerteCommandesAPartir,
        [Description("Alerting - Palettes non rangées")]
        RoutineAlertePalettesNonRangees,
        [Description("Alerting - Stock négatif")]
        RoutineAlerteStockEnNegatif,
        [Description("Alerting - Rappel échéances améliorations continues")]
        RoutineAmeliorationContinue,
        [Description("Alerting - Analyse des erreurs articles")]
        RoutineArticles,
        [Description("Blocage des lots en automatique")]
        RoutineBlocageLotsAutomatique,
        [Description("Envoi des BL aux clients")]
        RoutineBLs,
        [Description("Recalcul des champs dynamiques")]
        RoutineCalcul_Champs_Dynamiques,
        [Description("Calcul des primes mensuelles (envoi par mail)")]
        RoutineCalculPrimes,
        [Description("Incrémentation/Recalcul des soldes de congés")]
        RoutineConges,
        [Description("Recalcul du statut des contrats d'achat")]
        RoutineContrat_Achat_Statut,
        [Description("Recalcul du statut des contrats de vente")]
        RoutineContrat_Vente_Statut,
        [Description("Valorisation des lignes de vente")]
        RoutineDetail_Commande_Client_Valorisation,
        [Description("Valorisation des lignes d'achat")]
        RoutineDetail_Commande_Fournisseur_Valorisation,
        [Description("Suppression des suivi mail en doublons")]
        RoutineNettoyageSuivisDoublons,
        [Description("Rangement / Nettoyage des dossiers appointments")]
        RoutineRangementFichiers,
        /// <summary>
        /// RoutineManualCode carries only the generic label "Code manuel", with no further
        /// description of what it runs.
        /// </summary>
        [Description("Code manuel")]
        RoutineManualCode,
        [Description("Récupération/Synchronisation des Suivis mail")]
        RoutineRecuperationSuivis,
        [Description("Mise à jour des statistiques des RDV Commerciaux")]
        RoutineRefreshStatsAppointments,
        [Description("Relance des RDV Commerciaux")]
        RoutineRelanceSuivi_Co,
        [Description("Credit Safe - Synchronisation complète")]
        RoutineCreditSafeSync,
        [Description("Eco Path - Synchronisation complète")]
        RoutineEcoPathSync,
        [Description("Espace client - Synchronisation complète")]
        RoutineEspaceClientSync,
        [Description("EDI - export BL")]
        RoutineEdiExportBlsClient,
        [Description("EDI - export factures client")]
        RoutineEdiExportFacturesClient,
        [Description("EDI - import commandes client")]
        RoutineEdiImportCommandesClient,
        [Description("Envoi des logs dev statistiques")]
        RoutineLogsStatistics,
        /// <summary>
        /// Here the label repeats the member's suffix "FNP" instead of describing the routine.
        /// </summary>
        [Description("FNP")]
        RoutineFNP,
        [Description("MAJ Paiements Sage")]
        RoutineMAJPaiementSage,
        [Description("MAJ Parti Camion")]
        RoutineMAJPartiCamion,
        [Description("Recalcul soldes des palettes")]
        RoutinePalette_Solde,
        [Description("Valorisation des palettes")]
        RoutinePalette_Valorisation,
        [Description("Envoi liste des adresses de Picking")]
        RoutinePicking,
        /// <summary>
        /// The label speaks of sending technical sheets, which the member name RoutineMailToSend
        /// does not reflect; go by the label.
        /// </summary>
        [Description("Envoi des fiches techniques")]
        RoutineMailToSend,
        [Description("Point commande mensuel")]
        RoutinePoint_Commande_Mensuel,
        [Description("Rangement des factures/avoirs en erreur")]
        RoutineRangementFacturesErreur,
        [Description("Génération des fichiers de douanes")]
        RoutineSendDouane,
        [Description("EDI - Logipal - Envoi")]
        RoutineSendEDILogipal,
        [Description("Traitement fiches ACV (dossier batch)")]
        RoutineTraitementFichesACV,
        [Description("Facture/avoirs envoi")]
        RoutineSendFacture,
        [Description("Sage - Envoi achats")]
        RoutineSendSageAchat,
        [Description("Tickets création-assignation-cloture")]
        RoutineTicket_Creation_Assignation_Cloture,
        [Description("Envoi du top 20 picking")]
        RoutineTOP20Pickings,
        [Description("Traçabilité génération des tables temporaires")]
        RoutineTracabilite_TemporaryCreation,
        [Description("Déblocage - Préparations")]
        RoutineUnlockPreparations,
        [Description("Déblocage - Réceptions")]
        RoutineUnlockReceptions,
        /// <summary>
        /// The label names a table, TDB_Stockage_Temporary, that this routine fills.
        /// </summary>
        [Description("Implémentation de la table TDB_Stockage_Temporary")]
        RoutineTDB_Stockage_TemporaryCreation,
        [Description("Calcul et Envoi du Pareto")]
        RoutinePareto_Client_Representant,
        [Description("Envoi Alerte Surcharge Fret")]
        RoutineSurchargeFret,
        [Description("Envoi Formulaire Marchandise CEE")]
        RoutineVente_CEE,
        [Description("Envoi EDI Breger")]
        RoutineEDI_BREGER,
        /// <summary>
        /// RoutineEDI_MTA is the last member, with value 58 and no trailing comma, so a member
        /// appended after it needs a comma added here.
        /// </summary>
        [Description("Envoi EDI MTA")]
        RoutineEDI_MTA

    }
}
