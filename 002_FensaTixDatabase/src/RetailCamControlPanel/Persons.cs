/*
 * Holds a person's first and last name with a nullable id, so a row may have no PersonId.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Persons
    {
        public int? PersonId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
    }
}
