/*
 * Groups the lines of the current client order, chosen for the given resellers, by supplier, then
 * has GenerateForALineAsync create one supplier order per group, recording created order ids and
 * failed lines in two shared dictionaries. A summary message is then built from both dictionaries,
 * with an added note when groups hold too many lines for client code 560000. The user may then
 * open the supplier orders list. The grouped lines are returned so the interface can select them.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Client>
    {
        /// <summary>
        /// tente de passer les lignes de la commande client au fournisseur
        /// </summary>
        public async Task<List<List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>>> GenererCommandesFournisseursAsync(List<long> revendeurs)
        {
            string msg = "Commande fournisseurs crées pour les nouvelles commandes clients validée : \n";

            var list_A_Generer = new Dictionary<long, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>>();

            // Each returned tuple holds the client order line in Item1 and its purchase contract
            // line in Item2.
            var details_A_Generer = await DataAccessService.Current.Detail_Commande_ClientDataStore.DetailsToCommands(commandeclient.Identifiant, revendeurs);

            await details_A_Generer.ForEachAsync(async x =>
            {
                // The supplier key is the purchase contract's supplier when that view is found,
                // otherwise the client line's supplier, otherwise 0, so lines with no supplier at
                // all share group 0.
                var ca = await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync(x.Item2?.Contrat_Achat ?? 0);

                if (!list_A_Generer.Any(y => y.Key == (ca?.Fournisseur ?? x.Item1?.Fournisseur ?? 0)))
                {
                    list_A_Generer.Add(ca?.Fournisseur ?? x.Item1?.Fournisseur ?? 0, new List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>());
                }

                // The tuple order is swapped here: in every group Item1 is the contract line and
                // Item2 the client line.
                list_A_Generer.FirstOrDefault(y => y.Key == (ca?.Fournisseur ?? x.Item1?.Fournisseur ?? 0)).Value.Add(new Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>(x.Item2, x.Item1));
            });


            // Commandes_Ajoutees maps a supplier to the id of the supplier order created for it;
            // Commandes_Ratees maps a supplier to the lines that could not be placed.
            Dictionary<long?, long> Commandes_Ajoutees = new Dictionary<long?, long>();
            Dictionary<long?, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>> Commandes_Ratees = new Dictionary<long?, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>>();

            // Both dictionaries are filled by GenerateForALineAsync; the message below reads only
            // what it adds.
            await list_A_Generer.ForEachAsync(async x =>
            {
                await GenerateForALineAsync(x, commandeclient, Commandes_Ajoutees, Commandes_Ratees);
            });

            #region Output Message
            await Commandes_Ajoutees.ForEachAsync(async x =>
            {
                var cmdeFournisseur = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(x.Value);

                msg += "Commande Fournisseur " + cmdeFournisseur.Numero + " créée pour le(s) contenu(s) suivant(s) : ";

                var contents = await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(cmdeFournisseur);
                contents?.ForEachAsync(async content =>
                {
                    // Lines with article code 990000 get a reminder to enter the transport price.
                    msg += System.Environment.NewLine + content.Code_Article + " - " + content.Libelle_Long + (content?.Code_Article == "990000" ? "( Merci d'aller renseigner le Prix du Transport)" : string.Empty);
                });

                msg += System.Environment.NewLine + System.Environment.NewLine;
            });

            await Commandes_Ratees.ForEachAsync(async x =>
            {
                // A null supplier key is looked up as 0, and a missing supplier prints as NO
                // FOURNISSEUR.
                var Vue_fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(x.Key ?? 0);

                msg += "Fournisseur : " + (Vue_fournisseur?.Raison_Sociale ?? "NO FOURNISSEUR") + System.Environment.NewLine;
                await x.Value?.ForEachAsync(async y =>
                {
                    // Item2 is the client order line, so its supplier reference and quantity are
                    // listed.
                    msg += y.Item2.Reference_Fournisseur + " - QTE : " + y.Item2.Quantite + System.Environment.NewLine;
                });

                msg += System.Environment.NewLine;
            });

          var  nbMizo = SelvoFenParameters.Current.ClientNbMisezoCmdeb2b; 
            // For each group this counts contract lines with Code_Client 560000, then counts the
            // groups above the parameter; with nbMizo 3 and group counts 5 and 2, the result is 1
            // and the note is added.
            var revendeursMisezo = list_A_Generer.Select(z => z.Value.Where(x => x.Item1?.Code_Client == 560000).Count()).Where(x => x > nbMizo).ToList().Count;
            if (list_A_Generer!=null&& revendeursMisezo>0)
            {
                msg += "\nVeuillez noter que dans votre commande client il y a plus de " + nbMizo + " revendeurs Misezo ,\ndans ce cas vous pouvez créer et choisir un fournisseur pour éditer toutes les lignes avec comme label:\nFOURNISSEUR UNIQUE -\nMIS00  PRIX CIF\n" +
                    "\n ,\n afin que votre commande soit traitée en un seul fournisseurs  ";

            }
            
            #endregion
            msg += "\nSouhaitez-vous consulter la liste des commandes fournisseurs crées ?";
            // The confirmation is shown only when at least one supplier order was created;
            // otherwise the built message is never displayed.
            if (Commandes_Ajoutees.Any() &&
                (await MessageBoxReactiveView.DisplayConfirmation(msg, MessageBoxType.YES_NO)) == true)
            {
                await OpenCurrentStateLogistiqueCmdBtoBShortcutActionCommand.Execute(MainMenuItemViewModel.FindByEnumCommande(ItemCommandes.Commandes_Chez_Fournisseur));
            }


            // Returns the groups in dictionary order, without their supplier keys.
            return list_A_Generer.Select(x => x.Value).ToList(); //retourner une liste de dictionnaire pour les selectioner sur l'interface

        }


    }
}
