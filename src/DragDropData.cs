/*
 * Immutable pairing of a name with an arbitrary payload, both fixed at construction.
 */
namespace Sage.PL.App.Interfaces
{
    public class DragDropData
    {
        public string Name { get; }
        public object Data { get; }

        public DragDropData(string name, object data)
        {
            this.Name = name;
            this.Data = data;
        }
    }
}
