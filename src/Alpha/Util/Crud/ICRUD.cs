namespace Alpha.Util.Crud
{
    /// <summary>
    /// Formulario de busqueda de quien llama a selectBy(ICRUD).
    /// </summary>
    public interface ICRUD
    {
        /// <summary>
        /// selectBy(ICRUD) checks both IDs for -1.
        /// </summary>
        int getID();

        int getID2();
    }
}
