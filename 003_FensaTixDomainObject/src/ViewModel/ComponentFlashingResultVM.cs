/*
 * Holds the image, model and grade strings reported for one component flashing.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class ComponentFlashingResultVM
    {
        public string Image { get; set; }
        public string Model { get; set; }
        public string Grade { get; set; }
    }
}
