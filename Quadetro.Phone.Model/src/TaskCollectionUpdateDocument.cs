/*
 * Collection update, adding no members to the shared task update fields.
 */
namespace Quadetro.Phone.Model
{
    public sealed class TaskCollectionUpdateDocument : TaskUpdateDocument
    {
    }
}
