namespace Quadetro.Phone.ServiceLayers.Extensions
{
    /// <summary>
    /// String helpers; TaskSyncBase imports it statically but calls none.
    /// </summary>
    public static class StringExtensions
    {
    }
}
