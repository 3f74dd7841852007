/*
 * Flat row pairing a subcategory with its parent category name; the parent id may be null.
 */
namespace FensaTix.Database.SupportPortal;

public class SubCategoryView
{
    public long SubCategoryId { get; set; }

    public string SubCategoryName { get; set; }

    public long? MainCategoryId { get; set; }

    public string CategoryName { get; set; }
}
