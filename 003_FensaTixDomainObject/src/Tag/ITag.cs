namespace FensaTix.DomainObject.Tag
{
    /// <summary>
    /// Marks a tag object (PriceTag). No member is read through it.
    /// </summary>
    public interface ITag
    {
    }
}
