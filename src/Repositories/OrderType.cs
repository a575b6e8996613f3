namespace ZendaLio.Web.Hopscotch.Repositories
{
    /// <summary>
    /// DataTable sorts ascending only for Asc; any other value sorts descending.
    /// </summary>
    public enum OrderType
    {
        Asc, Desc
    }
}
