namespace SelvoFen.App.Enums
{
    /// <summary>
    /// Menus of the shell a module is placed in; Favorites and Results are the side menu's own lists.
    /// </summary>
    public enum MainMenus
    {
        TopMenu,
        Menu,
        Favorites,
        Results,
        Navigation,
        Repertoire,
        Menu_Ventes,
        Achat,
        Achats,
        Stock,
        Stocks,
        Catalogues,
        Gestion,
        Outils,
        Profilage,
        RessourcesHumaines,
        Parametre,
        MonCompte,
        Preparateur,
        ActionsSpecifiques
    }
}
