/*
 * One subcategory with its name, parent category id, optional support user id and an int product
 * type.
 */
namespace FensaTix.Database.SupportPortal;

public class SubCategories
{
    public long Id { get; set; }

    public string SubCategoryName { get; set; }

    public long MainCategoryId { get; set; }

    public long? SupportOdooUserId { get; set; }

    public int ProductType { get; set; }
}
