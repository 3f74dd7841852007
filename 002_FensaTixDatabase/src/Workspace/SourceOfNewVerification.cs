/*
 * Pairs an int Id with a Name; Vawtemp has a same-named int property.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SourceOfNewVerification
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
