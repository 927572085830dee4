namespace brivatia.online.sync.common.dataaccess
{
    /// <summary>Marks a SQL data access class.</summary>
    public interface ISql
    {
    }
}
