/*
 * One FAQ entry with question, answer, category name and id, an HTML id, a soft-delete flag and an
 * optional decimal sort key.
 */
namespace FensaTix.Database.SupportPortal;

public class Faq
{
    public long Id { get; set; }

    public string Question { get; set; }

    public string Answer { get; set; }

    public string Category { get; set; }

    public int CategoryId { get; set; }

    public string HtmlId { get; set; }

    public bool IsDeleted { get; set; }

    public decimal? SortNumber { get; set; }
}
