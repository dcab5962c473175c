namespace SelvoFen.Entities
{
    /// <summary>
    /// Type of an internal order (Commande_Interne_Type holds its value): a financial donation can
    /// be turned into a customer regularisation order.
    /// </summary>
    public enum TypeDon
    {
        Financier = 1,
    }
}
